using UnityEngine;

public class ClickLeverWeight : MonoBehaviour {

	public Room1Lever room1Lever;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// This method is private, so other classes can reach it only by name.
	/// </summary>
	void MouseDown() {
		room1Lever.TakeLever();		
	}
}
