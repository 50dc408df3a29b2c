using UnityEngine;

public class ClickMouseButton : MonoBehaviour {

	public Room1InspectMouse room1InspectMouse;
	public int switchNum;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// switchNum identifies this button, and its own object is passed along.
	/// </summary>
	void MouseDown() {
		room1InspectMouse.MouseButtonClick (switchNum, gameObject);
	}
}
