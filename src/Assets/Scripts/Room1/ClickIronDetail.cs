using UnityEngine;

public class ClickIronDetail : MonoBehaviour {

	public Room1CombinationManager room1CombinationManager;
	public int symbolNum;
	public string rotationAxis;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Passes this instance's symbol number, axis name and its own object.
	/// </summary>
	public void MouseDown(){
		room1CombinationManager.TurnSymbol (symbolNum, rotationAxis, gameObject);
	}

	void OnMouseEnter() {
		GameManager.instance.SwapCursor ("interact");
	}

	void OnMouseExit() {
		GameManager.instance.SwapCursor ("pointer");
	}
}
