using UnityEngine;

public class WindowCallout1 : MonoBehaviour {

	public Room1Window1 room1Window1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MouseDown() {
		// Only forwards the click, since this component holds no state.
		room1Window1.ShowWindowCallout ();
	}

}
