/*
 * Camera view of a wall ring held by a bolt: while the bolt is in place, clicking the ring only
 * wiggles its bracket, and once RemoveBolt has run, clicking takes the ring unit into inventory as
 * "weight" if there is room. EnterCam and ExitCam switch the click targets on and off, so they
 * respond only while this view is active.
 */
using UnityEngine;

public class Room1Ring1 : CamManager {
	
	public GameObject wrenchHitTarget;
	public GameObject bolt;
	public GameObject ring;
	public GameObject ringUnit;
	public bool boltRemoved;
	public bool animating;
	public GameObject bracketRing;
	public bool ringRemoved;

	void Start () {
		wrenchHitTarget.collider.enabled = false;
		boltRemoved = false;
		animating = false;
		bracketRing.collider.enabled = false;
		ringRemoved = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void RemoveBolt() {
		AudioController.Play("RingBolt");
		bolt.animation.Play();
		boltRemoved = true;
	}
	
	public void TakeWeight() {
		
	}
	
	public void RingClick() {
		if(!boltRemoved) {
			print("wiggle the fucking bracket already");
			AudioController.Play("WallRingWiggle");
			bracketRing.animation.Play();
			animating = true;
		}
		else {
			MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
			if(!cam.flashUI.VerifyInventoryRoom()) {
				return;
			}
			AudioController.Play("TakeRingUnit");
			ringUnit.SetActive(false);
			cam.flashUI.GetItem("weight");
			camTarget.SetActive(false);
			ringRemoved = true;
		}
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	/// <summary>
	/// The wrench target stays off once the bolt is out, so the bolt cannot be removed a second
	/// time.
	/// </summary>
	public override void EnterCam () {
		if(!boltRemoved) {
			wrenchHitTarget.collider.enabled = true;
		}
		bracketRing.collider.enabled = true;
	}
	
	public override void ExitCam () {
		wrenchHitTarget.collider.enabled = false;
		bracketRing.collider.enabled = false;
	}
}
