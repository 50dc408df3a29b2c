/*
 * Forwards a click on this button to Room2ElevatorControls.ClickElevatorButton.
 */
using UnityEngine;

public class ClickDownElevatorButton : MonoBehaviour {
	public Room2ElevatorControls room2ElevatorControls;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void MouseDown() {
		room2ElevatorControls.ClickElevatorButton();
	}
}
