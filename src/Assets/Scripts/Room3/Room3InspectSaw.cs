/*
 * Inspect item with empty handlers; only hover matters, setting "interact" on enter and "pointer"
 * on exit.
 */
using UnityEngine;

public class Room3InspectSaw : InspectItemManager {
	
	
	void Start () {
		
	}
	
	void Update () {

	}
	public override void StartInspect() {
		
	}
	
	public override void EndInspect() {
		
	}
	
	
	public void OnMouseDown() {
		
	}
	
	void OnMouseEnter() {
		GameManager.instance.SwapCursor("interact");
	}
	
	void OnMouseExit() {
		GameManager.instance.SwapCursor("pointer");
	}
	
	
}
