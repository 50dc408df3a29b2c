/*
 * Forwards a click to Room2InspectRemote.ButtonPress with this button's remoteFunction string and
 * its GameObject.
 */
using UnityEngine;

public class RemoteButtonPress : MonoBehaviour {
	public Room2InspectRemote room2InspectRemote;
	public string remoteFunction;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void MouseDown() {
		room2InspectRemote.ButtonPress(remoteFunction, gameObject);
	}
}
