using UnityEngine;

public class ClickPuzzleBoxLid : MonoBehaviour {

	public Room3InspectPuzzleBox room3InspectPuzzleBox;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Click relay; the puzzle box view decides whether the lid lock opens.
	/// </summary>
	public void MouseDown() {
		room3InspectPuzzleBox.OpenLidLock();
	}
}
