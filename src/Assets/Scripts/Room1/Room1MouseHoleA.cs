/*
 * Handles the floor spot where the mouse is dropped and, once wound, runs a maze. MouseToFloor
 * places the mouse and, with the winding key fitted, sends it into the hole; leaving the view
 * calls RunMouse to settle the run. RunMouse checks the switches on Room1InspectMouseWindingKey
 * against {0,0,0,0,1,1}: a full match sets off the floor button, anything else plays the mouse
 * coming back out to be picked up.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room1MouseHoleA : CamManager {
	public Room1InspectMouse room1InspectMouse;
	public Room1InspectMouseWindingKey room1InspectMouseWindingKey;
	public GameObject placeMouseTarget;
	public GameObject mouse;
	public GameObject mouseToHoleAnimation;
	public GameObject mouseFromHoleAnimation;
	public GameObject mouseWindingKey;
	public GameObject floorButton;
	public GameObject holeBCalloutTarget;
	public bool mouseOnFloor;
	public bool mouseInHole;
	public bool mousePathedCorrectly;
	// Use this for initialization
	void Start () {
		placeMouseTarget.collider.enabled = false;
		mouseOnFloor = false;
		mouse.collider.enabled = false;
		mouseFromHoleAnimation.SetActive(false);
		mouse.SetActive(false);
		mouseInHole = false;
		mousePathedCorrectly = false;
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
		// Re-enables the drop target so the mouse can be set down here again.
		placeMouseTarget.collider.enabled = true;
		mouseOnFloor = false;
		AudioController.Play("TakeMouse");
		// The item handed back depends on whether InsertWindingKey has run.
		if(room1InspectMouse.windingKeyRunning){
			cam.flashUI.GetItem("mousewindingkey");
		}else{
			cam.flashUI.GetItem("mouse");	
		}
		GameManager.instance.SwapCursor("pointer", true);
		mouse.collider.enabled = false;
		mouse.SetActive(false);
	}
	public void MouseToFloor(){
		print ("mouse to hole A");
		mouseFromHoleAnimation.SetActive(false);
		
		AudioController.Play("PlaceMouse");
		mouse.collider.enabled = true;
		mouse.SetActive(true);
		//Disable tracking box
		placeMouseTarget.collider.enabled = false;
		mouseOnFloor = true;
		//Check if we have the windingkey mouse equipped
		//else do nothing
		if(room1InspectMouse.windingKeyRunning){
			mouseWindingKey.SetActive(true);
			mouseToHoleAnimation.animation.Play();
			AudioController.Play("MouseToHole");
			mouseInHole = true;
			// The mouse cannot be picked up while it is inside the hole.
			mouse.collider.enabled = false;
		}else{
			mouseWindingKey.SetActive(false);
		}
	}
	
	public void RunMouse(){
		print ("run mouse called");
		
		mouseFromHoleAnimation.SetActive(false);
		
		
		//Test mouse combination
		List<int> solutionArray = new List<int>{0, 0, 0, 0, 1, 1};
		// Example: the starting switches {1,0,1,0,0,1} match at three places, so result is 3 and
		// the mouse comes back out.
		int result = 0;
		for(int i = 0; i < solutionArray.Count; i++){
			if(room1InspectMouseWindingKey.switchArray[i] == solutionArray[i]){
				result++;
			}
		}
		
		//if all switches are right, mouse path worked
		if(result == 6){
			floorButton.animation.Play();
			mousePathedCorrectly = true;
			holeBCalloutTarget.SetActive(false);
			
			
		}else{
			mouseFromHoleAnimation.SetActive(true);
			// Rewinds the clip so each failed run plays from its first frame.
			mouseFromHoleAnimation.animation["mouserunsfromhole"].normalizedTime = 0;
			mouseFromHoleAnimation.animation.Play();
			// mouseInHole stays set after a success, so each later exit runs the check again.
			mouseInHole = false;
		}
		AudioController.Play("MouseFromHole");
	}
	
	#region Cam Methods
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam() {
		print ("hole A entercam");
		//Test if mouse waiting in hand
		if(!mouseOnFloor){
			// Until the mouse is on the floor only the drop target is turned on; after that, the
			// mouse itself.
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
