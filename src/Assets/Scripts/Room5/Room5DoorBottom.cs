/*
 * A camera view with no puzzle logic; clicking it switches the active camera to this view.
 */
using UnityEngine;

public class Room5DoorBottom : CamManager {

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam(){
		
	}
	public override void ExitCam(){
		
	}
}
