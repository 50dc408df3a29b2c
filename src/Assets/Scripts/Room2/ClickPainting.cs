/*
 * Forwards a click on the painting to Room2Painting.ClickPainting.
 */
using UnityEngine;

public class ClickPainting : MonoBehaviour {
	public Room2Painting room2Painting;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void MouseDown() {
		room2Painting.ClickPainting();
	}
}
