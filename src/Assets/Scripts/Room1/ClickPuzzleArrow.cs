using UnityEngine;

public class ClickPuzzleArrow : MonoBehaviour {

	public Room1RouterBoxPuzzle room1RouterBoxPuzzle;
	public int arrowNum;
	public int pointingDirection;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Sends only arrowNum to the puzzle manager.
	/// </summary>
	void MouseDown() {
		room1RouterBoxPuzzle.RotateArrow (arrowNum);
	}

	void OnMouseEnter() {
		GameManager.instance.SwapCursor ("interact");
	}
	
	void OnMouseExit() {
		GameManager.instance.SwapCursor ("pointer");
	}
}
