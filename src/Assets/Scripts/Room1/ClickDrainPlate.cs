/*
 * Relays a click to Room1DrainFloor.RemoveDrainPlate, showing the "interact" cursor while hovered
 * and restoring "pointer" when the pointer leaves.
 */
using UnityEngine;

public class ClickDrainPlate : MonoBehaviour {
	
	public Room1DrainFloor room1DrainFloor;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown () {
		room1DrainFloor.RemoveDrainPlate();
	}
	
	void OnMouseEnter() {
		GameManager.instance.SwapCursor("interact");
	}
	void OnMouseExit() {
		GameManager.instance.SwapCursor("pointer");
	}
}
