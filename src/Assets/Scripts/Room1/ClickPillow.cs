using UnityEngine;

public class ClickPillow : MonoBehaviour {

	public Room1Pillow room1Pillow;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// This method is private, so other classes can reach it only by name.
	/// </summary>
	void MouseDown() {
		room1Pillow.PillowClick ();
	}

	void OnMouseEnter() {
		GameManager.instance.SwapCursor ("interact");
	}
	
	void OnMouseExit() {
		GameManager.instance.SwapCursor ("pointer");
	}
}
