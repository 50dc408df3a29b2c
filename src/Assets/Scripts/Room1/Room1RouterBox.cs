/*
 * Camera view of a locked box with a hinged door. UnlockBox plays a paper-clip lock-pick
 * animation, and the BoxUnlocked coroutine then rewinds the camera and makes the door clickable.
 * OpenDoor swings the door open or shut, and opening it enables the targets for the puzzle and
 * bottom views. doorAnimating blocks clicks until iTween calls RotateComplete, and EnterCam and
 * ExitCam gate the colliders by lock and door state.
 */
using UnityEngine;
using System.Collections;

public class Room1RouterBox : CamManager {
	
	public GameObject routerBoxDoor;
	public GameObject lockCamTarget;
	public GameObject puzzleCamTarget;
	public GameObject bottomCamTarget;
	public GameObject paperClip;
	
	public bool doorAnimating;
	public bool doorLocked;
	public bool doorOpen;
	
	void Start () {
		routerBoxDoor.collider.enabled = false;
		lockCamTarget.collider.enabled = false;
		puzzleCamTarget.collider.enabled = false;
		bottomCamTarget.collider.enabled = false;
		paperClip.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public void UnlockBox() {
		paperClip.SetActive(true);
		paperClip.animation.Play();
		AudioController.Play("PickLock");
		doorLocked = false;
		StartCoroutine(BoxUnlocked());
	}
	
	IEnumerator BoxUnlocked() {
		// The 1.2-second wait lets the pick animation play before the camera rewinds.
		yield return new WaitForSeconds(1.2f);
		GameManager.instance.RewindCam();
		GameManager.instance.DisableCamHotSpots();
		lockCamTarget.collider.enabled = false;
		routerBoxDoor.collider.enabled = true;
		doorLocked = false;
	}
	
	public void OpenDoor() {
		if(doorLocked || doorAnimating) {
			return;
		}
		if(!doorOpen) {
			// iTween's RotateBy counts in full turns, so 0.35 swings the door about 126 degrees;
			// closing turns back by the same amount in 0.8 seconds instead of 1.1.
			iTween.RotateBy(routerBoxDoor, iTween.Hash("y", 0.35f, "time", 1.1f, "easetype", "EaseOutQuad", "oncomplete", "RotateComplete", "oncompletetarget", this.gameObject));
			doorOpen = true;
			puzzleCamTarget.collider.enabled = true;
			bottomCamTarget.collider.enabled = true;
			AudioController.Play("PuzzleDoorOpen");
		}
		else {
			iTween.RotateBy(routerBoxDoor, iTween.Hash("y", -0.35f, "time", 0.8f, "easetype", "EaseOutQuad", "oncomplete", "RotateComplete", "oncompletetarget", this.gameObject));
			doorOpen = false;
			AudioController.Play("PuzzleDoorClose");
		}
		doorAnimating = true;
	}
	
	public void RotateComplete() {
		doorAnimating = false;
	}
	
	public override void EnterCam () {
		// While the box is locked, only the lock target is live, so the door cannot be opened.
		if(doorLocked) {
			lockCamTarget.collider.enabled = true;
			routerBoxDoor.collider.enabled = false;
		}
		else {
			lockCamTarget.collider.enabled = false;
			if(doorOpen) {
				puzzleCamTarget.collider.enabled = true;
				bottomCamTarget.collider.enabled = true;
			}
			routerBoxDoor.collider.enabled = true;
		}
	}
	
	public override void ExitCam () {
		routerBoxDoor.collider.enabled = false;
		lockCamTarget.collider.enabled = false;
		puzzleCamTarget.collider.enabled = false;
		bottomCamTarget.collider.enabled = false;
	}
}
