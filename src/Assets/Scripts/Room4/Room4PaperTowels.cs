/*
 * Paper towel close-up where the lemon is cut and taken. CutLemon hides the whole lemon, shows the
 * halves and slices, and sets lemonsCut. After that, ClickLemons gives the lemon item; before that
 * it only shows a callout. The knife is shared with Room4InspectPackage.OpenBox: the first of the
 * two actions returns the knife and the second spends it. TurnPaperTowels spins the roll, and
 * paperTowelsTurning blocks another spin until the tween ends.
 */
using UnityEngine;

public class Room4PaperTowels : CamManager {

	public Room4InspectPackage room4InspectPackage;

	public GameObject wholeLemon;
	public bool lemonsCut;

	public GameObject lemonHalf1;
	public GameObject lemonHalf2;
	public GameObject lemonSlices;
	public GameObject lemonClickTarget;

	public GameObject paperTowels;
	public bool paperTowelsTurning;




	public bool lemonTaken;

	// Use this for initialization
	void Start () {

		lemonsCut = false;
		lemonClickTarget.collider.enabled = false;

		lemonHalf1.SetActive(false);
		lemonHalf2.SetActive(false);
		lemonSlices.SetActive(false);

		paperTowels.collider.enabled = false;
		paperTowelsTurning = false;

		lemonTaken = false;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void TurnPaperTowels() {

		if (paperTowelsTurning == true) {
			return;
		}
		
		iTween.RotateBy(paperTowels, iTween.Hash("x", 0.5f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "TurnTowelsComplete", "oncompletetarget", gameObject));
		
		paperTowelsTurning = true;

	}

	public void TurnTowelsComplete() {

		paperTowelsTurning = false;

	}


	public void ClickLemons() {

		if (!lemonsCut) {

			CalloutManager.instance.ShowCallout("Two lemons. I don't understand!");

		} else {

			MyCamera flashCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;

			// With no free slot the slices stay, and the lemon can be taken later.
			if (flashCam.flashUI.VerifyInventoryRoom() == false) {
				return;
			}

			lemonSlices.SetActive(false);
			flashCam.flashUI.GetItem("lemon");
			lemonClickTarget.SetActive(false);
			AudioController.Play("PickUpAdvertisement");
			lemonTaken = true;

		}

	}


	public void CutLemon() {

		MyCamera flashCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;

		// Cutting again only returns the knife and changes nothing else.
		if (lemonsCut == true) {

			flashCam.flashUI.ReturnInventoryItem();
			return;

		} 

		// If the package is already open, this is the knife's second use, so it is consumed.
		if (room4InspectPackage.boxOpen == true) {
			
			flashCam.flashUI.RemoveItem("knife");
			
		} else {
			
			flashCam.flashUI.ReturnInventoryItem();
			
		}
		
		wholeLemon.SetActive(false);
		AudioController.Play("CutLemon");
		
		lemonHalf1.SetActive(true);
		lemonHalf2.SetActive(true);
		lemonSlices.SetActive(true);
		
		lemonsCut = true;

	}



	public override void MouseDown(){
		
		GameManager.instance.SwitchCam(this);
		
	}
	
	
	
	/// <summary>
	/// The lemon and towel roll respond only in this view.
	/// </summary>
	public override void EnterCam(){

		lemonClickTarget.collider.enabled = true;
		paperTowels.collider.enabled = true;
		
	}
	
	public override void ExitCam(){
		
		lemonClickTarget.collider.enabled = false;
		paperTowels.collider.enabled = false;
		
	}
}
