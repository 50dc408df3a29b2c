/*
 * Swings the right cupboard door with a 0.75 s rotate tween of 0.2 of a turn (72 degrees) each
 * way, showing camTarget only while it is open, and lets the recipe box be picked up into the
 * inventory. doorMoving blocks clicks until DoorMoveComplete, and the tutorial blocks them
 * entirely.
 */
using UnityEngine;

public class Room4StoveDoorRight : CamManager {
	
	public GameObject door;
	public bool doorOpened;
	public bool doorMoving;
	public GameObject interiorCallout;
	public GameObject recipeBox;
	public bool recipeBoxTaken;

	void Start()
	{
		doorOpened = false;
		doorMoving = false;
		camTarget.SetActive(false);
		interiorCallout.collider.enabled = false;
		recipeBox.collider.enabled = false;
		recipeBoxTaken = false;
	}
	
	void Update()
	{
	
	}
	
	public void PickUpBox()
	{
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// Without inventory room the box stays in place and recipeBoxTaken stays false.
		if ( !camera.flashUI.VerifyInventoryRoom()) {
			return;
		}
		
		AudioController.Play("TakeRecipeBox");
		camera.flashUI.GetItem("recipebox");
		recipeBox.SetActive(false);
		recipeBoxTaken = true;
	}
	
	public void ClickDoor()
	{
		if (GameManager.instance.tutorialRunning) {
			return;
		}
		if (doorMoving) {
			return;
		}
		 
		if (!doorOpened) {
			
			AudioController.Play("OpenCupboard");
			iTween.RotateBy(door, iTween.Hash ("y", -0.2f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorMoveComplete", "oncompletetarget", this.gameObject));
			doorOpened = true;
			camTarget.SetActive(true);
		}
		else {
			
			AudioController.Play("CloseCupboard");
			iTween.RotateBy(door, iTween.Hash ("y", 0.2f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorMoveComplete", "oncompletetarget", this.gameObject));
			doorOpened = false;
			camTarget.SetActive(false);
		}
		// Set after either branch, so a second click during the 0.75 s swing is ignored.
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
		// Both colliders are enabled on entry whether or not the door is open, and disabled on
		// exit.
		interiorCallout.collider.enabled = true;
		recipeBox.collider.enabled = true;
	}
	
	public override void ExitCam () {
		interiorCallout.collider.enabled = false;
		recipeBox.collider.enabled = false;
	}
}
