/*
 * Manages a wrench that becomes reachable only after WrenchAnimComplete runs, which reveals the
 * view target and marks the wrench available. EnterCam makes the wrench clickable only when that
 * animation has finished and the wrench has not been taken. Taking it needs free inventory room
 * and hides both the wrench and the view target.
 */
using UnityEngine;

public class Room3FloorWrench : CamManager
{
	public GameObject wrench;
	public bool wrenchTaken;
	public bool wrenchAnimComplete;
	public bool wrenchAvailable;
	
	void Start()
	{
		camTarget.SetActive(false);
		wrenchTaken = false;
		wrench.collider.enabled = false;
		wrenchAnimComplete = false;
		wrenchAvailable = false;
	}
		
	public void PickUpWrench()
	{
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;		
		if (!camera.flashUI.VerifyInventoryRoom()) return;
		AudioController.Play("PickUpWrench");
		wrenchTaken = true;
		camera.flashUI.GetItem("benchwrench");
		wrench.SetActive(false);
		camTarget.SetActive(false);
	}
	
	public void WrenchAnimComplete()
	{
		wrenchAnimComplete = true;
		camTarget.SetActive(true);
		wrenchAvailable = true;
	}
	
	void Update()
	{
		
	}
	
	public override void MouseDown()
	{
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam()
	{
		if (!wrenchTaken && wrenchAnimComplete)
		{
			wrench.collider.enabled = true;
		}
	}
	
	public override void ExitCam()
	{
		wrench.collider.enabled = false;
	}
}
