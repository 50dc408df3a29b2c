/*
 * Handles a mouse hole where the wound mouse always comes back out. MouseToFloor drops the mouse,
 * and with the winding key fitted the mouse runs into the hole with its collider off. RunMouse,
 * called when the view is left, plays the run-out clip. EnterCam offers the drop target while the
 * mouse is in hand and the mouse itself once it is on the floor.
 */
using UnityEngine;

public class Room1MouseHoleC : CamManager {
	public Room1InspectMouse room1InspectMouse;
	public Room1InspectMouseWindingKey room1InspectMouseWindingKey;
	public GameObject placeMouseTarget;
	public GameObject mouse;
	public GameObject mouseToHoleAnimation;
	public GameObject mouseFromHoleAnimation;
	public GameObject mouseWindingKey;
	public bool mouseOnFloor;
	public bool mouseInHole;
	// Use this for initialization
	void Start () {
		placeMouseTarget.collider.enabled = false;
		mouseOnFloor = false;
		// The mouse stays hidden until it is dropped here.
		mouse.SetActive(false);
		mouseInHole = false;
	}
	
	// Update is called once per frame
	void Update () {	
	}
	
	public void PickUpMouse(){
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		//Check if we have mouse/mousewindingkey in stayflash, if so eq the windingkey
		//else equip the mouse
		if(!cam.flashUI.VerifyInventoryRoom()){
			return;
		}
		// Turning the drop target back on lets the mouse be set down again at once.
		placeMouseTarget.collider.enabled = true;
		mouseOnFloor = false;
		AudioController.Play("TakeMouse");
		if(room1InspectMouse.windingKeyRunning){
			cam.flashUI.GetItem("mousewindingkey");
		}else{
			cam.flashUI.GetItem("mouse");	
		}
		GameManager.instance.SwapCursor("pointer", true);
		mouse.SetActive(false);
		mouseFromHoleAnimation.SetActive(false);
	}
	public void MouseToFloor(){
		print ("place mosue hold b");
		//Disable tracking/callout
		AudioController.Play("PlaceMouse");
		mouse.SetActive(true);
		placeMouseTarget.collider.enabled = false;
		mouse.collider.enabled = true;
		mouseOnFloor = true;
		//Check if we have the windingkey mouse equipped
		//else do nothing
		if(room1InspectMouse.windingKeyRunning){
			mouseWindingKey.SetActive(true);
			mouseToHoleAnimation.animation.Play();
			AudioController.Play("MouseToHole");
			mouseInHole = true;
			// The collider stays off until the run-out clip has played and EnterCam turns it back
			// on.
			mouse.collider.enabled = false;
		}else{
			mouseWindingKey.SetActive(false);
		}	
	}
	
	public void RunMouse(){
		mouseFromHoleAnimation.SetActive(true);
		// Rewinds the clip so each run plays from its first frame.
		mouseFromHoleAnimation.animation["mouserunsfromhole"].normalizedTime = 0;
		mouseFromHoleAnimation.animation.Play();
		mouseInHole = false;
	}
	
	#region Cam Methods
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam() {
		//Test if mouse waiting in hand
		if(!mouseOnFloor){
			placeMouseTarget.collider.enabled = true;
		}else{
			mouse.collider.enabled = true;
		}
	}
	
	public override void ExitCam() {
		placeMouseTarget.collider.enabled = false;
		mouse.collider.enabled = false;
		if(mouseInHole){
			RunMouse();
		}
	}
	#endregion
}
