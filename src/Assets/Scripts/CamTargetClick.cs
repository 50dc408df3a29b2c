using UnityEngine;

/*
Class Name: CamTargetClick
Description: On a camTarget hotspot - a tap (or a pinch zoom onto it) goes to its view
*/
public class CamTargetClick : MonoBehaviour {
	
	public CamManager cam;
	/// <summary>
	/// Read by GameManager's zoom check. Only flagged hotspots react to reaching max zoom.
	/// </summary>
	public bool isPinchZoomTarget;
	
	void MouseDown() {
		cam.MouseDown();
	}
}
