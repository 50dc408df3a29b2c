/*
 * Forwards a click on the matchbox to Room2InspectMatchbook.PushMatchBox.
 */
using UnityEngine;

public class PushMatchBox : MonoBehaviour {
	public Room2InspectMatchbook room2InspectMatchbook;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void MouseDown() {
		room2InspectMatchbook.PushMatchBox();
	}
}
