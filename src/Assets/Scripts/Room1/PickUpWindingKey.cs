using UnityEngine;

public class PickUpWindingKey : MonoBehaviour {

	public Room1Sink room1Sink;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void MouseDown() {
		// Only forwards the click, since this component holds no state.
		room1Sink.PickUpWindingKey ();
	}
}
