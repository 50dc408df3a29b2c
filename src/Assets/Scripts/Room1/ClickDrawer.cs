/*
 * Sends a click to Room1Table.DrawerClick, which toggles the drawer; hovering swaps the cursor to
 * "interact" and leaving restores it.
 */
using UnityEngine;

public class ClickDrawer : MonoBehaviour {
	
	public Room1Table room1Table;
	
	void Start () {
		
	}
	
	void MouseDown () {
		room1Table.DrawerClick();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseEnter() {
		GameManager.instance.SwapCursor("interact");
	}
	void OnMouseExit() {
		GameManager.instance.SwapCursor("pointer");
	}
}
