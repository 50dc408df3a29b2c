/*
 * Runs the soup can shelf. Each ClickSoupCan passes its canNum here. Can 0 slides aside to reveal
 * the key, every can with number 1 only turns, and can 2 rolls away. The rolling can is hidden by
 * CanRoolAnimationComplete, which ClickSoupCan.CanAnimationComplete calls. The canMoved, canRolled
 * and keyTaken flags let EnterCam restore only the colliders that still matter.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room3SoupCans : CamManager {

	public List<GameObject> turnCanList;
	public GameObject rollCan;
	public GameObject moveCan;
	public bool canRolled;
	public bool canMoved;
	public bool calloutShown;

	public GameObject key;
	public bool keyTaken;

	// Use this for initialization
	void Start () {
		canRolled = false;
		canMoved = false;
		calloutShown = false;

		foreach(GameObject can in turnCanList) {
			can.collider.enabled = false;
		}
		moveCan.collider.enabled = false;
		rollCan.collider.enabled = false;

		key.collider.enabled = false;
		keyTaken = false;
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void PickUpKey () {
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;

		if(!myCam.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		AudioController.Play("PickUpScrewdriver");
		myCam.flashUI.GetItem("padlockkey");
		key.SetActive(false);
		keyTaken = true;
	}
	
	/// <summary>
	/// A canNum other than 0, 1 or 2 does nothing.
	/// </summary>
	public void CanClick(int canNum, GameObject canObj) {
		if(canNum == 0) {	//Slide to the right

			iTween.MoveBy(moveCan, iTween.Hash("x", 0.5f, "time", 0.5f, "easetype", "Linear"));
			AudioController.Play("MoveCan");
			moveCan.collider.enabled = false;
			key.collider.enabled = true;
			canMoved = true;
		} else if (canNum == 1) {
			// calloutShown makes the message appear only on the first turn.
			if(!calloutShown)
			{
				CalloutManager.instance.ShowCallout("Just a bunch of old cans...");
				calloutShown = true;
			}
			// The integer overload of Random.Range excludes its upper bound, so it returns -1 or
			// 0. A 0 turns the can by +1 and a -1 turns it by -1, with equal odds. iTween
			// multiplies RotateBy amounts by 360, so 0.45 is a 162-degree turn.
			int rndInd = Random.Range(-1,1);
			int rndDir;
			if(rndInd == 0)
			{
				rndDir = 1;
			}
			else
			{
				rndDir = -1;
			}
			AudioController.Play("TurnCan");
			iTween.RotateBy(canObj, iTween.Hash("y", rndDir*0.45f, "time", 0.4f, "easetype", "Linear"));
		}
		else if (canNum == 2) {
			rollCan.animation.Play();
			AudioController.Play("CanRoll");
			rollCan.collider.enabled = false;
			canRolled = true;
		}
	}
	
	public void CanRoolAnimationComplete() {
		rollCan.SetActive(false);
	}

	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		if(!canMoved)
			moveCan.collider.enabled = true;

		if(!canRolled)
			rollCan.collider.enabled = true;

		foreach(GameObject can in turnCanList) {
			can.collider.enabled = true;
		}
		// The key becomes clickable only after the can covering it has been moved, and stops being
		// clickable once it is taken.
		if(canMoved && !keyTaken)
			key.collider.enabled = true;
	}
	
	public override void ExitCam () {
		key.collider.enabled = false;
		moveCan.collider.enabled = false;
		rollCan.collider.enabled = false;

		foreach(GameObject can in turnCanList) {
			can.collider.enabled = false;
		}
	}
}
