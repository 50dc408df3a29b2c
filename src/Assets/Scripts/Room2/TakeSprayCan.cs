/*
 * Forwards a click on the spray can to Room2Painting.ClickSpraycan.
 */
using UnityEngine;

public class TakeSprayCan : MonoBehaviour {
	public Room2Painting room2Painting;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void MouseDown() {
		room2Painting.ClickSpraycan();
	}
}
