using UnityEngine;

public class PickupMouseC : MonoBehaviour {
	
	public Room1MouseHoleC room1MouseHoleC;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void MouseDown() {
		// Forwards to hole C, and the hover hooks swap the cursor.
		room1MouseHoleC.PickUpMouse ();
	}

	void OnMouseEnter() {
		GameManager.instance.SwapCursor ("interact");
	}
	
	void OnMouseExit() {
		GameManager.instance.SwapCursor ("pointer");
	}
}
