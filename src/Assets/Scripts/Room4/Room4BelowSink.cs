/*
 * Runs the cupboard under the sink as a camera view whose doors open on click and which holds a
 * can opener that can be taken into the inventory. Door handling matches the stove cupboard: a
 * doorsMoving lock during the 0.75-second swing, with camTarget shown only while the doors are
 * open.
 */
using UnityEngine;

public class Room4BelowSink : CamManager {
	
	public bool doorsOpen;
	public GameObject leftDoor;
	public GameObject rightDoor;
	public bool doorsMoving;
	
	public GameObject canOpener;
	public bool canOpenerTaken;
	
	// Use this for initialization
	void Start () {
		
		doorsOpen = false;
		camTarget.SetActive(false);
		doorsMoving = false;
		
		canOpener.collider.enabled = false;
		canOpenerTaken = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	public void PickUpCanOpener()
	{
		MyCamera myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// With no inventory room the method returns before any change, leaving the can opener in
		// place.
		if(!myCamera.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		AudioController.Play("PickUpSoup");
		// The item is added before the object is hidden, and canOpenerTaken records the pickup.
		myCamera.flashUI.GetItem("canopener");
		canOpener.SetActive(false);
		canOpenerTaken = true;
	}
	
	public void ClickDoor()
	{
		if(GameManager.instance.tutorialRunning)
		{
			return;
		}
		
		if(doorsMoving)
		{
			return;
		}
		
		
		if(!doorsOpen)
		{
			AudioController.Play ("OpenCupboard");
			iTween.RotateBy(leftDoor, iTween.Hash("y", 0.34f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorMovementComplete", "oncompletetarget", gameObject));
			iTween.RotateBy(rightDoor, iTween.Hash("y", 0.34f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorMovementComplete", "oncompletetarget", gameObject));
			doorsOpen = true;
			camTarget.SetActive(true);
		}
		else
		{
			AudioController.Play ("CloseCupboard");
			iTween.RotateBy(leftDoor, iTween.Hash("y", -0.34f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorMovementComplete", "oncompletetarget", gameObject));
			iTween.RotateBy(rightDoor, iTween.Hash("y", -0.34f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorMovementComplete", "oncompletetarget", gameObject));
			doorsOpen = false;
			camTarget.SetActive(false);
		}
		doorsMoving = true;
	}
	
	public void DoorMovementComplete()
	{
		doorsMoving = false;
	}
	
	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam()
	{
	 	// The can opener becomes clickable in this view whether or not the doors are open.
	 	canOpener.collider.enabled = true;
	}
	
	public override void ExitCam()
	{
	 	canOpener.collider.enabled = false;
	}
}
