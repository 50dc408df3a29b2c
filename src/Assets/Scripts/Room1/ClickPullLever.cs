using UnityEngine;

public class ClickPullLever : MonoBehaviour {

	public Room1Lever room1Lever;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void MouseDown() {		
		room1Lever.PullLever();		
	}

	void OnMouseEnter() {
		// Unlike the other hover hooks, this one passes false as SwapCursor's second argument.
		GameManager.instance.SwapCursor ("interact", false);
	}
	
	void OnMouseExit() {
		GameManager.instance.SwapCursor ("pointer", false);
	}
}
