/*
 * Camera view of a box that is cut open with the box cutter item to reveal an oil can. OpenBox
 * refuses while the cutter's blade is retracted. Otherwise it tweens both lids open over 2 seconds
 * and uses up the cutter. BoxOpenComplete, named as the first lid's iTween oncomplete, makes the
 * oil can clickable. EnterCam and ExitCam turn the targets on or off to match the current state.
 */
using UnityEngine;

public class Room3Box : CamManager {
	public Room3InspectBoxCutter room3InspectBoxCutter;
	public GameObject boxLid1;
	public GameObject boxLid2;
	public bool boxOpen;
	public bool boxOpening;
	public GameObject cutBoxTarget;
	public GameObject oilcan;
	public bool oilcanTaken;

	void Start () {
		cutBoxTarget.collider.enabled = false;
		boxOpen = false;
		boxOpening = false;
		oilcan.collider.enabled = false;
		oilcanTaken = false;
		
	}
	
	void Update () {
	}
	
	public void PickUpOilcan() {
		
		MyCamera _myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if (!_myCamera.flashUI.VerifyInventoryRoom()) {
			return;
		}
		
		AudioController.Play("PickUpScrewdriver");
		_myCamera.flashUI.GetItem("oilcan");
		oilcan.SetActive(false);
		oilcanTaken = true;
	}
	
	public void OpenBox() {
		// Clicks are ignored while the lids are still moving.
		if (boxOpening) {
			return;
		}
		
		MyCamera _myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if (room3InspectBoxCutter.bladeIn) {
			CalloutManager.instance.ShowCallout("It's not working...");
			_myCamera.flashUI.ReturnInventoryItem();
			return;
		}
		AudioController.Play("OpenBox");
		// iTween RotateBy takes fractions of a full turn, so 0.4 is 144 degrees and the second
		// lid's -0.3 is -108 degrees.
		iTween.RotateBy(boxLid1, iTween.Hash("x", 0.4, "time", 2f, "oncomplete", "BoxOpenComplete", "oncompletetarget", gameObject));
		iTween.RotateBy(boxLid2, iTween.Hash("x", -0.3, "time", 2f));
		
		// boxOpen is set at once, before the tween finishes, while boxOpening holds until
		// BoxOpenComplete.
		boxOpen = true;
		boxOpening = true;
		cutBoxTarget.collider.enabled = false;
		_myCamera.flashUI.RemoveItem("boxcutter");
	}
	
	public void BoxOpenComplete() {
		boxOpening = false;
		oilcan.collider.enabled = true;
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam() {
		if (!boxOpen) {cutBoxTarget.collider.enabled = true;}
		// The oil can is armed only after the box is open and only until it is taken.
		if (boxOpen && !oilcanTaken) {oilcan.collider.enabled = true;}
	}
	
	public override void ExitCam() {
		cutBoxTarget.collider.enabled = false;
		oilcan.collider.enabled = false;
	}
}
