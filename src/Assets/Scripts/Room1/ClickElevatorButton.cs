/*
 * Reports a click to Room1ControlPanel.PressElevatorButton with this button's own GameObject and
 * buttonNum, so one panel can tell buttons apart; hovering swaps the cursor.
 */
using UnityEngine;

public class ClickElevatorButton : MonoBehaviour {
	
	public Room1ControlPanel room1ControlPanel;
	public int buttonNum;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void MouseDown () {
		room1ControlPanel.PressElevatorButton(this.gameObject, buttonNum);
	}
	
	void OnMouseEnter() {
		GameManager.instance.SwapCursor("interact");
	}
	void OnMouseExit() {
		GameManager.instance.SwapCursor("pointer");
	}
}
