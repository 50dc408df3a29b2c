/*
 * Forwards a click on the picture to Room2Mantle.MovePhoto.
 */
using UnityEngine;

public class ClickMantlePicture : MonoBehaviour {
	public Room2Mantle room2Mantle;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void MouseDown() {
		room2Mantle.MovePhoto();
	}
}
