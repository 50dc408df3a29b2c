/*
 * Only switches the game camera to this view when clicked; its other hooks are empty.
 */
using UnityEngine;

public class Room4Photo2 : CamManager {

	void Start()
	{
	
	}
	
	void Update()
	{
	
	}
	
	public void HitFloor()
	{
		
	}

	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		
	}
	
	public override void ExitCam () {
		
	}
}
