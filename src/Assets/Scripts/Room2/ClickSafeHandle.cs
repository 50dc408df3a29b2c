/*
 * Forwards a click on the safe handle to Room2Painting.ClickSafeHandle.
 */
using UnityEngine;

public class ClickSafeHandle : MonoBehaviour {
	public Room2Painting room2Painting;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void MouseDown() {
		room2Painting.ClickSafeHandle();
	}
}
