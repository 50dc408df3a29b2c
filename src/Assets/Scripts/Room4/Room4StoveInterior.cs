/*
 * Opens and closes the oven door with a 0.75 s rotate tween of 0.13 of a turn (about 47 degrees)
 * around x, showing camTarget only while it is open, and lets the potholder be taken into the
 * inventory. doorMoving blocks clicks until DoorMoveComplete, and the tutorial blocks them
 * altogether.
 */
using UnityEngine;

public class Room4StoveInterior : CamManager {
	
	public bool doorMoving;
	public GameObject stoveDoor;
	public bool doorOpen;
	public GameObject potholder;
	public bool potholderTaken;	
	
	void Start()
	{
		camTarget.SetActive(false);
		doorMoving = false;
		doorOpen = false;
		potholder.collider.enabled = false;
		potholderTaken = false;
	}
	
	void Update()
	{
	
	}
	
	public void PickUpPotholder()
	{
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// Without inventory room the potholder stays and potholderTaken stays false.
		if ( !camera.flashUI.VerifyInventoryRoom()) {
			return;
		}
		camera.flashUI.GetItem("potholder");
		AudioController.Play("TakePaperScrap");
		potholder.SetActive(false);
		potholderTaken = true;
	}
	
	public void ClickStoveDoor()
	{
		if (doorMoving) {
			return;
		}
		if (GameManager.instance.tutorialRunning) {
			return;
		}
		if ( !doorOpen) {
			AudioController.Play("OpenStove");
			iTween.RotateBy(stoveDoor, iTween.Hash ("x", -0.13f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorMoveComplete", "oncompletetarget", this.gameObject));
			doorOpen = true;
			camTarget.SetActive(true);
		}
		else {
			AudioController.Play("CloseStove");
			iTween.RotateBy(stoveDoor, iTween.Hash ("x", 0.13f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorMoveComplete", "oncompletetarget", this.gameObject));
			doorOpen = false;
			camTarget.SetActive(false);
		}
		doorMoving = true;
	}
	
	public void DoorMoveComplete()
	{
		doorMoving = false;
	}

	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		// The potholder is clickable whenever this view is entered, whatever the door's state.
		potholder.collider.enabled = true;
	}
	
	public override void ExitCam () {
		potholder.collider.enabled = false;
	}
}
