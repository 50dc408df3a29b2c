/*
 * Runs the vice, which holds the wheel until the lever is opened. leverMoving is a lock: it stays
 * true while the lever is animating and is cleared by ViceOpenComplete, ViceCloseComplete or
 * WiggleAnimationComplete. Until ApplyCleaner runs, clicking the lever only plays a wiggle
 * animation; ClickViceHandle.AnimationComplete then releases the lock. After that, clicks toggle
 * between OpenVice and CloseVice.
 */
using UnityEngine;

public class Room3Vice : CamManager {

	public GameObject wheel;
	public bool cleanerApplied;
	public bool viceOpened;
	public GameObject lever;
	public GameObject viceBar;
	public bool leverMoving;
	public bool wheelTaken;
	// Use this for initialization
	void Start () {
		wheel.collider.enabled = false;
		cleanerApplied = false;
		viceOpened = false;
		lever.collider.enabled = false;
		leverMoving = false;
		wheelTaken = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// This sets the lock and opens the vice right away, without waiting for a click. The oil can
	/// is consumed.
	/// </summary>
	public void ApplyCleaner() {
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		leverMoving = true;
		OpenVice();
		AudioController.Play("Oilcan");
		myCam.flashUI.RemoveItem("oilcan");
		cleanerApplied = true;
	}

	public void ClickWheel() {
		// viceOpened becomes true only when the opening tween finishes, so the wheel cannot be
		// taken while the vice is still moving.
		if(viceOpened)
		{
			MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
			
			if(!myCam.flashUI.VerifyInventoryRoom())
			{
				return;
			}
			AudioController.Play("PickUpScrewdriver");
			myCam.flashUI.GetItem("wheel");
			wheel.SetActive(false);
			wheelTaken = true;
		} else {
			CalloutManager.instance.ShowCallout("C'mon! It's stuck in the vice...");
		}
	}

	public void ClickVice() {
		// Clicks are ignored while any lever motion is in progress.
		if(leverMoving)
			return;
		leverMoving = true;
		if(!cleanerApplied)
		{
			AudioController.Play("WiggleVice");
			lever.animation.Play();
			CalloutManager.instance.ShowCallout("The vice's lever is stuck.");
		}
		else if(viceOpened)
		{
			CloseVice();
		}
		else
		{
			OpenVice();
		}
			
	}

	public void OpenVice() {
		AudioController.Play("OpenVice");
		// iTween multiplies RotateBy amounts by 360, so the lever turns 216 degrees while it and
		// the bar slide 0.05 units. Only the bar tween carries the oncomplete, so ViceOpenComplete
		// fires when all three one-second tweens end.
		iTween.RotateBy(lever, iTween.Hash("x", 0.6f, "time", 1f, "easetype", "EaseInOutQuad"));
		iTween.MoveBy(lever, iTween.Hash("x", -0.05f, "time", 1f, "easetype", "EaseInOutQuad"));
		iTween.MoveBy(viceBar, iTween.Hash("x", -0.05f, "time", 1f, "easetype", "EaseInOutQuad", "oncomplete", "ViceOpenComplete", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Mirrors OpenVice with every sign reversed, so one open followed by one close puts the lever
	/// and bar back where they started.
	/// </summary>
	public void CloseVice() {
		AudioController.Play("OpenVice");
		iTween.RotateBy(lever, iTween.Hash("x", -0.6f, "time", 1f, "easetype", "EaseInOutQuad"));
		iTween.MoveBy(lever, iTween.Hash("x", 0.05f, "time", 1f, "easetype", "EaseInOutQuad"));
		iTween.MoveBy(viceBar, iTween.Hash("x", 0.05f, "time", 1f, "easetype", "EaseInOutQuad", "oncomplete", "ViceCloseComplete", "oncompletetarget", gameObject));
	}

	public void ViceOpenComplete() {
		leverMoving = false;
		viceOpened = true;
	}

	public void ViceCloseComplete() {
		leverMoving = false;
		viceOpened = false;
	}

	public void WiggleAnimationComplete() {
		leverMoving = false;
	}

	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		wheel.collider.enabled = true;
		lever.collider.enabled = true;
	}
	
	public override void ExitCam () {
		wheel.collider.enabled = false;
		lever.collider.enabled = false;
	}
}
