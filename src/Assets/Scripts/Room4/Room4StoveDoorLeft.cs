/*
 * Swings a cupboard door open or shut with a 0.2-turn (72 degree) tween, shows the inherited
 * camTarget only while the door is open, and lets the soup can be taken into the inventory.
 * doorMoving is held from the start of a swing until DoorMoveComplete. Clicks are ignored during a
 * swing and during the tutorial.
 */
using UnityEngine;

public class Room4StoveDoorLeft : CamManager {
	
	public Room4AboveStove room4AboveStove;
	public GameObject door;
	public bool doorOpened;
	public bool doorMoving;
	public GameObject soupcan;
	public bool canTaken;


	void Start()
	{
		doorOpened = false;
		doorMoving = false;
		camTarget.SetActive(false);
		soupcan.collider.enabled = false;
		canTaken = false;
	}
	
	void Update()
	{
	
	}
	
	public void TakeSoupCan()
	{
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if ( !camera.flashUI.VerifyInventoryRoom()) {
			return;
		}
		AudioController.Play("PickUpSoup");
		soupcan.SetActive(false);
		camera.flashUI.GetItem("soupcan");
		canTaken = true;
	}
	
	public void ClickDoor()
	{
		if (GameManager.instance.tutorialRunning) {
			return;
		}
		if (doorMoving) {
			return;
		}
		
		// If the doors above the stove are open, their own ClickDoor is called before this door
		// moves.
		if ( room4AboveStove.doorsOpen) {
			room4AboveStove.ClickDoor();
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
		// The can becomes clickable only if the door was already open on entering; ClickDoor does
		// not change the can's collider.
		if (doorOpened) {
			soupcan.collider.enabled = true;
		}
	}
	
	public override void ExitCam () {
		soupcan.collider.enabled = false;
	}
}
