/*
 * Camera close-up at the knife block, where the recipe box and then its key are picked up.
 * PickUpBox turns on the key's collider, so the key can only be taken after the box. EnterCam and
 * ExitCam turn the box collider on and off with the view. While the tutorial runs, entering,
 * leaving and each pickup call TutorialAction.
 */
using UnityEngine;

public class Room4Knives : CamManager {
	public GameObject recipeBox;
	public GameObject key;

	public GameObject tutorialFingerLarge;
	public bool recipeBoxTaken;
	public bool keyTaken;



	public bool zoomedOutFromTutorial;

	// Use this for initialization
	void Start () {
		
		// The pointing finger is only kept when the tutorial is running.
		if (GameManager.instance.tutorialRunning == false) {
			tutorialFingerLarge.SetActive(false);
		}

		recipeBox.collider.enabled = false;
		key.collider.enabled = false;
		recipeBoxTaken = false;
		keyTaken = false;

		zoomedOutFromTutorial = false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	public void PickUpBox() {



		MyCamera flashCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;

		// With no free slot, the box stays in place and the key stays locked out.
		if (flashCam.flashUI.VerifyInventoryRoom() == false) {
        	return;
      	}

		AudioController.Play("TakeRecipeBox");
		flashCam.flashUI.GetItem("recipebox");
		recipeBox.SetActive(false);
		key.collider.enabled = true;
		
		if (GameManager.instance.tutorialRunning == true) {
			GameManager.instance.TutorialAction();
		}
	}

	public void PickUpKey() {

		MyCamera flashCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;

		if (flashCam.flashUI.VerifyInventoryRoom() == false) {
        	return;
      	}

		AudioController.Play("PickUpKey");
		flashCam.flashUI.GetItem("recipeboxkey");
		key.SetActive(false);
		
		if (GameManager.instance.tutorialRunning == true) {
			GameManager.instance.TutorialAction();
		}


	}





	public override void MouseDown(){
		
		GameManager.instance.SwitchCam(this);
		
	}



	public override void EnterCam(){
		
		if (GameManager.instance.tutorialRunning == true) {
			GameManager.instance.TutorialAction();
			tutorialFingerLarge.SetActive(false);
		}

		if (recipeBoxTaken == false) {
			recipeBox.collider.enabled = true;
		}


		
	}
	
	public override void ExitCam(){

	
		recipeBox.collider.enabled = false;

		// During the tutorial, zooming out counts as a step and is recorded in
		// zoomedOutFromTutorial.
		if (GameManager.instance.tutorialRunning == true) {
			GameManager.instance.TutorialAction();
			zoomedOutFromTutorial = true;
		}



	}
	


}
