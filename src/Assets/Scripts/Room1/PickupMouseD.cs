using UnityEngine;

public class PickupMouseD : MonoBehaviour {
	
	public Room1MouseHoleD room1MouseHoleD;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void MouseDown() {
		// Forwards to hole D, and the hover hooks swap the cursor.
		room1MouseHoleD.PickUpMouse ();
	}

	void OnMouseEnter() {
		GameManager.instance.SwapCursor ("interact");
	}
	
	void OnMouseExit() {
		GameManager.instance.SwapCursor ("pointer");
	}
}
