using UnityEngine;

public class ClickPenButton : MonoBehaviour {

	public Room1InspectPen room1InspectPen;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MouseDown() {
		// Only forwards the click, since this component holds no state.
		room1InspectPen.PushPenButton();
	}
}
