using UnityEngine;

/*
Class Name: CamManager
Description: Base of every viewpoint: its hotspot (camTarget), its orbit placeholder (myCam) and where "back" goes (parentCam)
*/
public class CamManager : MonoBehaviour {
	
	public bool isRootCam;
	public GameObject camTarget;
	public GameObject myCam;
	public CamManager parentCam;
	
	//Mouse down - fly to this view
	public virtual void MouseDown() {
		// GameManager ignores this while input is locked or the tutorial forbids this view.
		GameManager.instance.SwitchCam(this);
	}
	
	//Callbacks - views switch their own colliders and hotspots
	public virtual void EnterCam() {
		
	}
	
	/// <summary>
	/// SwitchCam calls ExitCam on the old top view before EnterCam on the new one.
	/// </summary>
	public virtual void ExitCam() {
		
	}
}
