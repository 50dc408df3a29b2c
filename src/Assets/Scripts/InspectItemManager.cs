using UnityEngine;

/*
Class Name: InspectItemManager
Description: Base of every item shown in the inspect viewer
*/
public class InspectItemManager : MonoBehaviour {
	
	public int itemIndex;
	//The inspect camera's starting angles for this item (set per item in the scene)
	public float startYaw;
	public float startPitch;
	
	/// <summary>
	/// Empty hooks that subclasses override to react when the inspect viewer opens or closes on
	/// this item.
	/// </summary>
	public virtual void StartInspect() {
		
	}
	
	public virtual void EndInspect() {
		
	}
	
	//Orbit the inspect camera around this item
	public void SetCameraLimits() {
		// Sets the orbit target each call, so whichever item called last is the one the camera
		// circles.
		TBOrbit orbit = GameManager.instance.inspectCam.GetComponent<TBOrbit>();
		orbit.target = transform;
		orbit.yaw = startYaw;
		orbit.pitch = startPitch;
	}
}
