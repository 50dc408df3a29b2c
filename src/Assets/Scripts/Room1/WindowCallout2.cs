using UnityEngine;

public class WindowCallout2 : MonoBehaviour {

	public Room1Window2 room1Window2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MouseDown() {
		// Only forwards the click, since this component holds no state.
		room1Window2.ShowWindowCallout ();
	}
}
