/*
 * Runs the suitcase, which is opened by flipping two latches and lifting the lid; the saw inside
 * can then be taken. latchesFlipped counts the flips, and the lid becomes clickable when that
 * count reaches 2. The lid tween's oncomplete, SuitcaseOpenComplete, makes the saw clickable.
 * Taking the saw enables zoomCamTarget. EnterCam rebuilds all of these collider states from the
 * flags.
 */
using UnityEngine;

public class Room3Suitcase : CamManager {

	public GameObject latch1;
	public GameObject latch2;
	public bool latch1Flipped;
	public bool latch2Flipped;
	public int latchesFlipped;
	public GameObject suitcaseLid;
	public bool suitcaseOpen;
	public GameObject saw;
	public bool sawTaken;

	public GameObject zoomCamTarget;
	// Use this for initialization
	void Start () {
		latchesFlipped = 0;
		latch1.collider.enabled = false;
		latch2.collider.enabled = false;
		suitcaseLid.collider.enabled = false;
		suitcaseOpen = false;
		latch1Flipped = false;
		latch2Flipped = false;
		saw.collider.enabled = false;
		sawTaken = false;
		zoomCamTarget.collider.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}

	public void TakeSaw() {
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if(!myCam.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		AudioController.Play("PickUpScrewdriver");
		myCam.flashUI.GetItem("saw");
		saw.SetActive(false);
		zoomCamTarget.collider.enabled = true;
		sawTaken = true;
	}
	
	/// <summary>
	/// Disabling the flipped latch's collider keeps it from being counted twice, so two clicks on
	/// one latch cannot reach the count of 2. iTween's RotateBy amount of 0.2 gives a 72-degree
	/// turn. Any latch that is not latch1 is treated as latch2.
	/// </summary>
	public void FlipLatch(GameObject latch) {
		AudioController.Play("SuitcaseClasp");
		iTween.RotateBy(latch, iTween.Hash("x", 0.2f, "time", 0.1f, "easetype", "Linear"));
		latch.collider.enabled = false;
		latchesFlipped ++;
		if(latchesFlipped == 2)
			suitcaseLid.collider.enabled = true;
		if(latch1 == latch)
		{
			latch1Flipped = true;
		}
		else
		{
			latch2Flipped = true;
		}
	}
	
	public void OpenSuitcase() {
		AudioController.Play("OpenSuitcase");
		// 0.15 of a turn lifts the lid 54 degrees over one second. The saw stays unclickable until
		// the tween calls SuitcaseOpenComplete.
		iTween.RotateBy(suitcaseLid, iTween.Hash("x", 0.15f, "time", 1f, "easetype", "EaseInOutQuad", "oncomplete", "SuitcaseOpenComplete", "oncompletetarget", gameObject));
		suitcaseLid.collider.enabled = false;
		suitcaseOpen = true;
	}
	
	public void SuitcaseOpenComplete() {
		saw.collider.enabled = true;
	}
	
	public override void EnterCam () {
		if(!latch1Flipped)
			latch1.collider.enabled = true;
		if(!latch2Flipped)
			latch2.collider.enabled = true;
		// Once both latches are flipped, the lid is clickable while the suitcase is closed. After
		// it is opened, the saw is clickable and the lid is not.
		if(latchesFlipped == 2)
		{
			if(!suitcaseOpen)
			{
				suitcaseLid.collider.enabled = true;		
			}
			else
			{
				saw.collider.enabled = true;
				suitcaseLid.collider.enabled = false;
			}
		}
		// zoomCamTarget stays clickable after the saw is taken, so the zoom view can still be
		// reached.
		if(sawTaken)
			zoomCamTarget.collider.enabled = true;
	}
	
	public override void ExitCam () {
		latch1.collider.enabled = false;
		latch2.collider.enabled = false;
		suitcaseLid.collider.enabled = false;
		saw.collider.enabled = false;
		zoomCamTarget.collider.enabled = false;
	}
}
