using UnityEngine;

public class ClickValveWheel : MonoBehaviour {

	public Room1Valve room1Valve;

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
		room1Valve.RotateWheel ();
	}
}
