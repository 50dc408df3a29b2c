using UnityEngine;

public class ClickNozzle : MonoBehaviour {

	public Room1Sink room1Sink;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Forwards to Room1Sink, and the hover hooks below only swap the cursor.
	/// </summary>
	public void MouseDown() {
		room1Sink.TurnNozzle ();
	}
	
	void OnMouseEnter() {
		GameManager.instance.SwapCursor ("interact");
	}
	
	void OnMouseExit() {
		GameManager.instance.SwapCursor ("pointer");
	}
}
