/*
 * Runs the cupboard above the stove as a camera view with no lock, whose two doors swing open and
 * shut on click. ClickDoor toggles the doors with paired tweens under a doorsMoving lock, and
 * shows the view's camTarget only while the doors are open.
 */
using UnityEngine;

public class Room4AboveStove : CamManager {
	
	public bool doorsOpen;
	public GameObject leftDoor;
	public GameObject rightDoor;
	public bool doorsMoving;
	
	// Use this for initialization
	void Start () {
		
		doorsOpen = false;
		doorsMoving = false;
		// camTarget stays hidden until ClickDoor opens the doors.
		camTarget.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ClickDoor()
	{
		if(GameManager.instance.tutorialRunning)
		{
			return;
		}
		
		// A click during the 0.75-second swing is ignored; DoorMovementComplete clears the flag
		// when a tween finishes.
		if(doorsMoving)
		{
			return;
		}
		
		
		if(!doorsOpen)
		{
			AudioController.Play ("OpenCupboard");
			// These doors open with +0.34 turns, the opposite sign to the cupboard above the sink.
			iTween.RotateBy(leftDoor, iTween.Hash("y", 0.34f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorMovementComplete", "oncompletetarget", gameObject));
			iTween.RotateBy(rightDoor, iTween.Hash("y", 0.34f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorMovementComplete", "oncompletetarget", gameObject));
			doorsOpen = true;
			camTarget.SetActive(true);
		}
		else
		{
			AudioController.Play ("CloseCupboard");
			iTween.RotateBy(leftDoor, iTween.Hash("y", -0.34f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorMovementComplete", "oncompletetarget", gameObject));
			iTween.RotateBy(rightDoor, iTween.Hash("y", -0.34f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorMovementComplete", "oncompletetarget", gameObject));
			doorsOpen = false;
			camTarget.SetActive(false);
		}
		doorsMoving = true;
	}
	
	public void DoorMovementComplete()
	{
		doorsMoving = false;
	}
	
	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam()
	{
		leftDoor.collider.enabled = false;
		rightDoor.collider.enabled = false;
	}
	
	public override void ExitCam()
	{
		leftDoor.collider.enabled = true;
		rightDoor.collider.enabled = true;
	}
}
