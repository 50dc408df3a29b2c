/*
 * A view of the fridge door that disables doorTarget's collider while entered and re-enables it on
 * exit, so the door target can't be clicked from this view.
 */
using UnityEngine;

public class Room4RefrigeratorDoor : CamManager {

	public GameObject doorTarget;
	
	void Start()
	{
		camTarget.SetActive(false);
	}
	
	void Update()
	{
	
	}

	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		doorTarget.collider.enabled = false;
	}
	
	public override void ExitCam () {
		doorTarget.collider.enabled = true;
	}
}
