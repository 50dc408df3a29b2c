using UnityEngine;

public class OpenRouterBoxDoor : MonoBehaviour {

	public Room1RouterBox room1RouterBox;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Forwards to OpenDoor, and the hover hooks switch between the interact and pointer cursors.
	/// </summary>
	public void MouseDown() {
		room1RouterBox.OpenDoor ();
	}

	void OnMouseEnter() {
		GameManager.instance.SwapCursor ("interact");
	}
	
	void OnMouseExit() {
		GameManager.instance.SwapCursor ("pointer");
	}
}
