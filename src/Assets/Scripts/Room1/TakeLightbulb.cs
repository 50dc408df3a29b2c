using UnityEngine;

public class TakeLightbulb : MonoBehaviour {

	public Room1Table room1Table;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MouseDown() {
		// check for open inventory space
		MyCamera mc = FindObjectOfType (typeof(MyCamera)) as MyCamera;
		// With a full inventory it returns early, so nothing is hidden or added.
		if (!mc.flashUI.VerifyInventoryRoom ()) {
			return;
		}
		//update inventory
		mc.flashUI.GetItem ("lightbulb");
		gameObject.SetActive (false);
		//set cursor back to normal
		GameManager.instance.SwapCursor ("pointer");
		// The table is told only after the bulb is in the inventory and hidden.
		room1Table.TakeBulb ();
		AudioController.Play ("TakeLightbulb");
	}

	void OnMouseEnter() {
		
		GameManager.instance.SwapCursor ("interact");
	}
	
	void OnMouseExit() {
		
		GameManager.instance.SwapCursor ("pointer");
	}
}
