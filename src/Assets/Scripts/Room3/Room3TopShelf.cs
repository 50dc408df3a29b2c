/*
 * Handles the top shelf, where throwing the baseball and the falling wrench are played as
 * animations. ThrowBaseball activates the hidden baseball, plays its animation and removes the
 * item from the inventory. TriggerWrenchAnimation plays the wrench's animation, and
 * WrenchAnimationComplete records that it has finished.
 */
using UnityEngine;

public class Room3TopShelf : CamManager {

	public GameObject calloutTarget;
	public GameObject wrench;
	public GameObject baseball;
	public bool wrenchAnimComplete;
	// Use this for initialization
	void Start () {
		calloutTarget.collider.enabled = false;
		// This class never enables the wrench collider.
		wrench.collider.enabled = false;
		wrenchAnimComplete = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ThrowBaseball() {
		AudioController.Play("ThrowBaseball");
		baseball.SetActive(true);
		baseball.animation.Play();
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		myCam.flashUI.RemoveItem("baseball");
	}
	
	public void TriggerWrenchAnimation() {
		AudioController.Play("WrenchCrash");
		wrench.animation.Play();
	}
	
	public void WrenchAnimationComplete() {
		wrenchAnimComplete = true;
	}
	
	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		calloutTarget.collider.enabled = true;
	}
	
	public override void ExitCam () {
		calloutTarget.collider.enabled = false;
	}
}
