using UnityEngine;

public class ClickElevatorLever : MonoBehaviour {

	public Room3ElevatorLever room3ElevatorLever;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Click relay; the lever component keeps the lever state.
	/// </summary>
	public void MouseDown() {
		room3ElevatorLever.ClickLever();
	}
}
