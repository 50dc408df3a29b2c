/*
 * Camera view of the bottom step, which holds an empty cleaner bottle and a fuse. Its colliders
 * are on only while this view is active. Once PickUpFuse has put the fuse in the inventory as
 * "fuse2", the fuse is never made clickable again.
 */
using UnityEngine;

public class Room3BottomStep : CamManager {
	public GameObject cleanerCalloutTarget;
	public GameObject fuse;
	public bool fuseTaken;

	void Start () {
		cleanerCalloutTarget.collider.enabled = false;
		fuse.collider.enabled = false;
	}
	
	void Update () {
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public void PickUpFuse() {
		
		MyCamera _myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// If the inventory has no room, the fuse stays where it is.
		if (!_myCamera.flashUI.VerifyInventoryRoom()) {
			return;
		}
		
		AudioController.Play("PickUpScrewdriver");
		_myCamera.flashUI.GetItem("fuse2");
		fuse.SetActive(false);
		fuseTaken = true;
	}
	
	public void ClickStepCleaner() {
		CalloutManager.instance.ShowCallout("The bottle is empty.");
	}
	
	public override void EnterCam() {
		cleanerCalloutTarget.collider.enabled = true;
		// Skipped once the fuse is taken, so entering the view again does not re-arm it.
		if (!fuseTaken) {fuse.collider.enabled = true;}
	}
	
	public override void ExitCam() {
		cleanerCalloutTarget.collider.enabled = false;
		fuse.collider.enabled = false;
	}
}
