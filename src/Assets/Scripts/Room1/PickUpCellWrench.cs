using UnityEngine;

public class PickUpCellWrench : MonoBehaviour {

	public Room1RouterBoxBottom room1RouterBoxBottom;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MouseDown() {
		// Only forwards the click, since this component holds no state.
		room1RouterBoxBottom.PickUpWrench ();
	}
}
