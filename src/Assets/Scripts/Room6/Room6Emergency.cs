/*
 * Handles the two screws on the emergency panel. The screws can be clicked only while this camera
 * view is active. Removing both swings the panel door open and uses up the assembled screwdriver.
 */
using UnityEngine;

public class Room6Emergency : CamManager {
	public GameObject screwTop;
	public GameObject screwBottom;
	public GameObject panelDoor;
	public bool screw1Removed;
	public bool screw2Removed;
	public bool panelOpen;
	
	void Start () {
		screwTop.collider.enabled = false;
		screwBottom.collider.enabled = false;
		screw1Removed = false;
		screw2Removed = false;
		panelOpen = false;
	}
	
	public void RemoveScrew(int screwNum) {
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		AudioController.Play("RemoveScrew");
		// Any number other than 1 counts as the bottom screw.
		if(screwNum == 1) {
			screwTop.SetActive(false);
			screw1Removed = true;
		} else {
			screwBottom.SetActive(false);
			screw2Removed = true;
		}
		if(screw1Removed && screw2Removed) {
			AudioController.Play("OpenEmergencyPanel");
			iTween.RotateBy(panelDoor, iTween.Hash("y", -0.3f, "time", 1f, "easetype", "linear"));
			panelOpen = true;
			myCam.flashUI.RemoveItem("screwdriverassembled");
		} else {
			// With only one screw out, the tool goes back to the inventory for the second screw.
			myCam.flashUI.ReturnInventoryItem();
		}
	}
	
	#region Cam Methods
	public override void EnterCam() {
		screwTop.collider.enabled = true;
		screwBottom.collider.enabled = true;
	}
	
	public override void ExitCam() {
		screwTop.collider.enabled = false;
		screwBottom.collider.enabled = false;
	}
	#endregion
}
