/*
 * Dumbwaiter view: the door stays locked until the symbol combination clears doorLocked, then
 * opens once to expose the toy mouse. The mouse goes to the inventory if a slot is free.
 */
using UnityEngine;

public class Room1Dumbwaiter : CamManager {
	public GameObject dumbwaiterDoor;
	public GameObject mouse;
	public bool doorLocked; //Opened by Room1CombinationManager
	public bool doorOpen;
	public bool mouseTaken;
	
	void Start () {
		dumbwaiterDoor.collider.enabled = false;
		mouse.collider.enabled = false;
		doorLocked = true;
		doorOpen = false;
		mouseTaken = false;
	}
	
	public void ClickDumbwaiterDoor(){
		if(doorOpen){
			return;
		}
		if(doorLocked){
			AudioController.Play("WindowRattle");
			CalloutManager.instance.ShowCallout("The dumbwaiter is locked.");
			return;
		}
		iTween.MoveBy(dumbwaiterDoor, iTween.Hash("y", 1f, "time", 0.8f, "easetype", "EaseOutQuad"));
		AudioController.Play("PuzzleDoorOpen");
		dumbwaiterDoor.collider.enabled = false;
		mouse.collider.enabled = true;
		doorOpen = true;
	}
	
	public void PickUpMouse(){
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// With a full inventory nothing changes, so the mouse stays active and can be taken later.
		if(!myCam.flashUI.VerifyInventoryRoom()){
			return;
		}
		AudioController.Play("TakeMouse");
		myCam.flashUI.GetItem("mouse");
		mouse.SetActive(false);
		mouseTaken = true;
	}
	
	#region Cam Methods
	public override void EnterCam() {
		dumbwaiterDoor.collider.enabled = !doorOpen;
		// The mouse is clickable only while the door is open and the mouse has not been taken; for
		// example, doorOpen true and mouseTaken false gives true.
		mouse.collider.enabled = doorOpen && !mouseTaken;
	}
	
	public override void ExitCam() {
		dumbwaiterDoor.collider.enabled = false;
		mouse.collider.enabled = false;
	}
	#endregion
}
