/*
 * Passes a click to Room1Dumbwaiter.ClickDumbwaiterDoor and swaps the cursor to "interact" on
 * hover, back to "pointer" on exit.
 */
using UnityEngine;

public class ClickDumbwaiterDoor : MonoBehaviour {
	
	public Room1Dumbwaiter room1Dumbwaiter;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown () {
		room1Dumbwaiter.ClickDumbwaiterDoor();
	}
	
	void OnMouseEnter() {
		GameManager.instance.SwapCursor("interact");
	}
	void OnMouseExit() {
		GameManager.instance.SwapCursor("pointer");
	}
}
