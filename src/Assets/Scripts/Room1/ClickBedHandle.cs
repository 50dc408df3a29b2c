/*
 * Forwards a click to Room1BedHandle.PullBedHandle and shows the "interact" cursor while the
 * pointer is over the handle.
 */
using UnityEngine;

public class ClickBedHandle : MonoBehaviour {
	
	public Room1BedHandle room1BedHandle;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void MouseDown () {
		room1BedHandle.PullBedHandle();
	}
	
	void OnMouseEnter() {
		GameManager.instance.SwapCursor("interact");
	}
	void OnMouseExit() {
		GameManager.instance.SwapCursor("pointer");
	}
}
