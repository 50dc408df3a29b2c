/*
 * Forwards a click on the controls to Room2ElevatorControls.ClickControls.
 */
using UnityEngine;

public class ClickElevatorControls : MonoBehaviour {
	public Room2ElevatorControls room2ElevatorControls;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void MouseDown() {
		room2ElevatorControls.ClickControls();
	}
}
