using UnityEngine;

public class PickupMouseA : MonoBehaviour {

	public Room1MouseHoleA room1MouseHoleA;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void MouseDown() {
		// Forwards to hole A, and the hover hooks swap the cursor.
		room1MouseHoleA.PickUpMouse ();
	}

	void OnMouseEnter() {
		GameManager.instance.SwapCursor ("interact");
	}
	
	void OnMouseExit() {
		GameManager.instance.SwapCursor ("pointer");
	}
}
