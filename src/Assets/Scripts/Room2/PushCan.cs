/*
 * Forwards a click on the can to Room2PopCan.PushCan.
 */
using UnityEngine;

public class PushCan : MonoBehaviour {
	public Room2PopCan room2PopCan;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void MouseDown() {
		room2PopCan.PushCan();
	}
}
