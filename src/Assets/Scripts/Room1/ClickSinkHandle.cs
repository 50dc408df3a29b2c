using UnityEngine;

public class ClickSinkHandle : MonoBehaviour {

	public Room1Sink room1Sink;
	public float rotationAmt;
	public float rotateTime;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// rotationAmt and rotateTime are set per handle and passed through unchanged.
	/// </summary>
	void MouseDown() {
		room1Sink.TurnHandle (gameObject, rotationAmt, rotateTime);
	}

	void OnMouseEnter() {
		GameManager.instance.SwapCursor ("interact");
	}
	
	void OnMouseExit() {
		GameManager.instance.SwapCursor ("pointer");
	}
}
