using UnityEngine;

public class PickUpMouseFromDumbwaiter : MonoBehaviour {

	public Room1Dumbwaiter room1Dumbwaiter;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MouseDown() {
		// Only forwards the click, since this component holds no state.
		room1Dumbwaiter.PickUpMouse ();
	}
}
