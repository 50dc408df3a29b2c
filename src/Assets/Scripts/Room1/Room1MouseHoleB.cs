/*
 * Handles a second mouse hole that also holds the elevator button and a bucket to pick up.
 * Dropping the wound mouse here sends it into the hole, and leaving the view always plays it
 * running back out, with no switch check. Taking the bucket unlocks the callout target, which
 * EnterCam then enables in place of the bucket on each visit. Each pickup first asks the inventory
 * for room and does nothing when it is full.
 */
using UnityEngine;

public class Room1MouseHoleB : CamManager {
	public Room1InspectMouse room1InspectMouse;
	public Room1MouseHoleA room1MouseHoleA;
	public GameObject placeMouseTarget;
	public GameObject mouse;
	public GameObject mouseToHoleAnimation;
	public GameObject mouseFromHoleAnimation;
	public GameObject mouseWindingKey;
	public GameObject calloutTarget;
	public GameObject buttonOnFloor; //Disable on take
	public bool buttonTaken;
	public GameObject bucket; //disable collider test on hitbox, enable on take
	public bool bucketTaken;
	public bool mouseOnFloor;
	public bool mouseInHole;
	
	
	// Use this for initialization
	void Start () {
		placeMouseTarget.collider.enabled = false;
		mouseOnFloor = false;
		mouse.collider.enabled = false;
		mouse.SetActive(false);
		mouseInHole = false;
		// The bucket is clickable only while this view is active.
		bucket.collider.enabled = false;
		bucketTaken = false;
		mouseFromHoleAnimation.SetActive(false);
		buttonTaken = false;
		calloutTarget.collider.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {	
	}
	
	public void TakeElevatorButton(){
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if(!cam.flashUI.VerifyInventoryRoom()){
			return;
		}
		buttonOnFloor.SetActive(false);
		AudioController.Play("TakeCoin");
		
		//add in elevator button itm
		cam.flashUI.GetItem("button");
		GameManager.instance.SwapCursor("pointer", true);
		buttonTaken = true;
	}
	
	public void TakeBucket(){
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		//Add bucket & mouse flash item
		if(!cam.flashUI.VerifyInventoryRoom()){
			return;
		}
		AudioController.Play("TakeBucket");
		cam.flashUI.GetItem("bucket");
		
		bucket.SetActive(false);
		GameManager.instance.SwapCursor("pointer", true);
		bucketTaken = true;
		// The callout target becomes clickable at once; EnterCam keeps it on during later visits.
		calloutTarget.collider.enabled = true;
	}
	
	public void PickUpMouse(){
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if(!cam.flashUI.VerifyInventoryRoom()){
			return;
		}
		mouseOnFloor = false;
		AudioController.Play("TakeMouse");
		// A wound mouse goes back as "mousewindingkey", otherwise as "mouse".
		if(room1InspectMouse.windingKeyRunning){
			cam.flashUI.GetItem("mousewindingkey");
		}else{
			cam.flashUI.GetItem("mouse");	
		}
		GameManager.instance.SwapCursor("pointer", true);
		mouse.collider.enabled = false;
		mouse.SetActive(false);
		// Hides the run-out clip left over from RunMouse.
		mouseFromHoleAnimation.SetActive(false);
	}
	public void MouseToFloor(){
		AudioController.Play("PlaceMouse");
		mouse.collider.enabled = true;
		mouse.SetActive(true);
		mouseOnFloor = true;
		//Check if we have windingkey mouse equipped
		if(room1InspectMouse.windingKeyRunning){
			mouseWindingKey.SetActive(true);
			mouseToHoleAnimation.animation.Play();
			AudioController.Play("MouseToHole");
			// The mouse collider stays on here, so the mouse remains clickable while it runs.
			mouseInHole = true;
		}else{
			mouseWindingKey.SetActive(false);
		}
	}
	
	public void RunMouse(){
		// Always ends with the mouse coming back out; clearing mouseInHole stops the next exit
		// from replaying it.
		mouseFromHoleAnimation.SetActive(true);
		mouseFromHoleAnimation.animation["mouserunsfromhole"].normalizedTime = 0;
		mouseFromHoleAnimation.animation.Play();
		mouseInHole = false;
	}
	
	#region Cam Methods
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam() {
		//Only turn on mouse collider if mouse is on the floor
		if(mouseOnFloor){
			mouse.collider.enabled = true;
		}
		
		if(!bucketTaken){
			bucket.collider.enabled = true;
		}else{
			bucket.collider.enabled = false;
			calloutTarget.collider.enabled = true;
		}
		
	}
	
	public override void ExitCam() {
		mouse.collider.enabled = false;
		if(mouseInHole){
			RunMouse();
		}
		bucket.collider.enabled = false;
		// Every pickup target here is turned off once the view is left.
		calloutTarget.collider.enabled = false;
	}
	#endregion
}
