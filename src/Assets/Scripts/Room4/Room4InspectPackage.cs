/*
 * Handles cutting open the package and taking out the vent switch. OpenBox turns both lids with
 * iTween, makes the switch clickable and sets boxOpen; BoxOpenComplete clears boxOpening when the
 * lid tween ends. PickUpSwitch then replaces the package in the inventory with the vent switch and
 * sets ventSwitchTaken, which the hint manager reads.
 */
using UnityEngine;

public class Room4InspectPackage : InspectItemManager {

	public Room4PaperTowels room4PaperTowels;
	public GameObject boxLid1;
	public GameObject boxLid2;
	public bool boxOpen;
	public bool boxOpening;
	public GameObject cutBoxTarget;


	public GameObject ventSwitch;
	public bool ventSwitchTaken;

	// Use this for initialization
	void Start () {
		
		boxOpen = false;
		boxOpening = false;
		ventSwitch.collider.enabled = false;
		ventSwitchTaken = false;

	}


	public override void StartInspect(){



	}
	
	public override void EndInspect(){
		

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void PickUpSwitch() {

		MyCamera flashCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;

		// Without inventory room, none of the steps below run.
		if (flashCam.flashUI.VerifyInventoryRoom() == false) {
        	return;
      	}

		AudioController.Play("TakeSprig");

		flashCam.flashUI.RemoveItem("package");
		flashCam.flashUI.GetItem("ventswitch");

		// The same index is passed to the highlight and to InspectObject so the two stay in step.
		flashCam.flashUI.SetInspectHighlight(64);
		GameManager.instance.InspectObject(64);
		ventSwitch.SetActive(false);
		ventSwitchTaken = true;

	}


	public void OpenBox() {

		if (boxOpening == true) {
			return;
		}
		
		MyCamera flashCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;

		AudioController.Play("OpenBox");

		ventSwitch.collider.enabled = true;
		
		iTween.RotateBy(boxLid1, iTween.Hash("x", 0.4, "time", 2f, "oncomplete", "BoxOpenComplete", "oncompletetarget", gameObject));
		iTween.RotateBy(boxLid2, iTween.Hash("x", -0.3, "time", 2f));
		
		boxOpen = true;
		boxOpening = true;

		// With its collider off, the cut target no longer takes clicks after opening.
		cutBoxTarget.collider.enabled = false;
		// The knife is used up only if it has already cut the lemons; otherwise it goes back to
		// the inventory. CutLemon makes the same check against boxOpen, so whichever of the two
		// actions happens second spends the knife.
		if (room4PaperTowels.lemonsCut == true) {
			flashCam.flashUI.RemoveItem("knife");
		} else {
			flashCam.flashUI.ReturnInventoryItem();
		}

	}




	public void BoxOpenComplete() {

		boxOpening = false;
		ventSwitch.collider.enabled = true;

	}



	public void OnMouseDown(){}



	void OnMouseEnter() {
		
		GameManager.instance.SwapCursor("interact", false);
		
	}
	
	void OnMouseExit() {


		
		GameManager.instance.SwapCursor("pointer", false);
		
		
	}

}
