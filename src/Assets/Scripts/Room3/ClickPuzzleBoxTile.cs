using UnityEngine;

public class ClickPuzzleBoxTile : MonoBehaviour {

	/// <summary>
	/// Identifies this tile to the puzzle box, so each tile needs its own value.
	/// </summary>
	public int tileNum;
	public bool selected;

	public Room3InspectPuzzleBox room3InspectPuzzleBox;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown() {
		room3InspectPuzzleBox.ClickTile(tileNum);
	}
}
