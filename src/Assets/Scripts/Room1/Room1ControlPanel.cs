/*
 * Runs the elevator control panel view. The button item is inserted into a target, and each press
 * is animated down and back up by chained tweens. When the pressed button is the inserted one, the
 * crash camera starts, and its animation events call the methods in the region below. The flags
 * buttonInserted, buttonMoving and endingFired gate each step, and EnterCam/ExitCam expose only
 * the collider that fits the current state.
 */
using UnityEngine;

public class Room1ControlPanel : CamManager {
	public Room1TransitionManager room1TransitionManager;
	
	public GameObject elevatorButtonTarget; //tag ElevatorButton, takes the "button" item
	public GameObject elevatorButton; //the inserted button, carries ClickElevatorButton
	public bool buttonInserted;
	public bool buttonMoving;
	private GameObject buttonPressed;
	
	public GameObject crashCam; //carries CrashCamAnimationListener, its clip sends the events below
	public GameObject endPlane;
	public GameObject elevatorDoor;
	public ParticleSystem crashProofs;
	public GameObject debris;
	public bool endingFired;
	
	void Start () {
		elevatorButtonTarget.collider.enabled = false;
		elevatorButton.SetActive(false);
		crashCam.SetActive(false);
		endPlane.SetActive(false);
		debris.SetActive(false);
		buttonInserted = false;
		buttonMoving = false;
		endingFired = false;
	}
	
	//"button" dropped on the panel (GameManager.TestItemCollision removes the item)
	public void InsertElevatorButton(){
		AudioController.Play("InsertPuzzleKey");
		elevatorButton.SetActive(true);
		elevatorButton.collider.enabled = true;
		elevatorButtonTarget.collider.enabled = false;
		buttonInserted = true;
	}
	
	public void PressElevatorButton(GameObject button, int buttonNum){
		if(buttonMoving || endingFired){
			return;
		}
		// camLock is set here and cleared in ElevatorButtonRelease only for other buttons. For the
		// inserted button it stays set through the ending.
		GameManager.instance.camLock = true;
		buttonPressed = button;
		AudioController.Play("ElevatorButton");
		iTween.MoveBy(button, iTween.Hash("z", -0.05f, "time", 0.1f, "easetype", "Linear", "oncomplete", "ElevatorButtonRelease", "oncompletetarget", gameObject));
		buttonMoving = true;
	}
	
	/// <summary>
	/// Runs as the press tween's oncomplete and starts the return tween, whose completion clears
	/// buttonMoving. No new press is taken until both tweens finish.
	/// </summary>
	public void ElevatorButtonRelease(){
		iTween.MoveBy(buttonPressed, iTween.Hash("z", 0.05f, "time", 0.1f, "easetype", "Linear", "oncomplete", "ElevatorButtonComplete", "oncompletetarget", gameObject));
		if(buttonPressed != elevatorButton){
			GameManager.instance.camLock = false;
			return;
		}
		//Elevator drops: play the crash camera, whose clip events carry the ending
		endingFired = true;
		// The main camera is disabled before the crash camera is activated, so only the crash
		// camera renders during the ending.
		GameManager.instance.mainCam.enabled = false;
		crashCam.SetActive(true);
		crashCam.animation.Play();
	}
	
	public void ElevatorButtonComplete(){
		buttonMoving = false;
	}
	
	#region Crash cam events
	public void FireCrashProofs(){
		AudioController.Play("ElevatorCrash");
		crashProofs.Play();
	}
	
	public void ReleaseDebris(){
		debris.SetActive(true);
	}
	
	public void OpenElevatorDoors(){
		AudioController.Play("OpenElevatorDoor");
		iTween.MoveBy(elevatorDoor, iTween.Hash("x", 8f, "time", 3f, "easetype", "EaseOutQuad"));
	}
	
	public void ShowEndPlane(){
		endPlane.SetActive(true);
		ShowEnding();
	}
	#endregion
	
	/// <summary>
	/// Shows the HUD ending, fades out every tracked sound over one second and starts the end
	/// music. It then marks slot 5 with state 2 and redraws progress before the portal transition.
	/// </summary>
	public void ShowEnding(){
		MyCamera myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		myCamera.flashUI.DisplayLevelEnding();
		AudioController.StopAll(1f);
		AudioController.PlayMusic("LevelEndLoop");
		GameManager.instance.gameState = "menu";
		//Last level: slot 5 complete = game complete
		GameManager.instance.WriteLevelData(5, 2);
		GameManager.instance.UpdateUIProgress();
		room1TransitionManager.InitPortalTransition();
	}
	
	#region Cam Methods
	/// <summary>
	/// The target is clickable only before insertion and the button only after it, so a drop and a
	/// press never compete.
	/// </summary>
	public override void EnterCam() {
		elevatorButtonTarget.collider.enabled = !buttonInserted;
		elevatorButton.collider.enabled = buttonInserted;
	}
	
	public override void ExitCam() {
		elevatorButtonTarget.collider.enabled = false;
		elevatorButton.collider.enabled = false;
	}
	#endregion
}
