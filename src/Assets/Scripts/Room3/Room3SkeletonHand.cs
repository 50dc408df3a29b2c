/*
 * Handles the skeleton hand view, where the lever held in the hand is taken. Taking it hides the
 * lever and this view's camTarget, gives the "handlever" item, and tells Room3CoffinLock to lower
 * the arm.
 */
using UnityEngine;

public class Room3SkeletonHand : CamManager {

	public Room3CoffinLock room3CoffinLock;
	public GameObject handHitTarget;
	public bool leverTaken;
	public GameObject leverInHand;
	// Use this for initialization
	void Start () {
		// camTarget starts hidden, so this view cannot be entered until something else activates
		// it.
		camTarget.SetActive(false);
		handHitTarget.collider.enabled = false;
		leverTaken = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ClickHand() {
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;

		if(!myCam.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		AudioController.Play("TakeSkeletonLever");
		handHitTarget.collider.enabled = false;
		leverInHand.SetActive(false);
		// Hiding camTarget again after the lever is taken keeps the view from being re-entered.
		camTarget.SetActive(false);
		myCam.flashUI.GetItem("handlever");
		leverTaken = true;
		room3CoffinLock.LowerSkeletonArm();
	}
	
	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		handHitTarget.collider.enabled = true;
	}
	
	public override void ExitCam () {
		handHitTarget.collider.enabled = false;
	}
}
