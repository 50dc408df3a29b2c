using UnityEngine;

public class PickupMouseB : MonoBehaviour {
	
	public Room1MouseHoleB room1MouseHoleB;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void MouseDown() {
		// Forwards to hole B, and the hover hooks swap the cursor.
		room1MouseHoleB.PickUpMouse ();
	}

	void OnMouseEnter() {
		GameManager.instance.SwapCursor ("interact");
	}
	
	void OnMouseExit() {
		GameManager.instance.SwapCursor ("pointer");
	}
}
