using UnityEngine;

public class PickUpPen : MonoBehaviour {

	public Room1Table room1Table;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MouseDown() {
		// Only forwards the click, since this component holds no state.
		room1Table.TakePen();
	}
}
