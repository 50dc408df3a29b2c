/*
 * A camera view with no puzzle logic; clicking it only makes this the active camera.
 */
using UnityEngine;

public class Room5Books : CamManager {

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
