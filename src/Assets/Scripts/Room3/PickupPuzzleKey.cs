using UnityEngine;

public class PickupPuzzleKey : MonoBehaviour {

	public Room3InspectPuzzleBox room3InspectPuzzleBox;
	/// <summary>
	/// Set per instance so the puzzle box can tell which key was taken.
	/// </summary>
	public int keyNum;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown () {
		room3InspectPuzzleBox.TakePuzzleKey(keyNum);
	}
}
