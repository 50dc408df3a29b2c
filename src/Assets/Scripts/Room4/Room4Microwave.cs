/*
 * Microwave close-up where raw meat is cooked. The player opens the door, puts the meat in, shuts
 * the door, turns the dial and presses a button; the spinning plate's tween end calls
 * CookingComplete, which sets the cooked texture and cookingDone. Each part animates with iTween
 * and a per-part moving flag, which its oncomplete callback clears, blocks new clicks until then.
 * EnterCam and ExitCam turn the colliders on and off so they respond only in this view, and the
 * hint manager reads meatTaken.
 */
using UnityEngine;

public class Room4Microwave : CamManager {

	public GameObject door;
	public bool doorOpen;
	public bool doorMoving;

	public GameObject meat;
	public GameObject meatTarget;
	public GameObject meatPlate;

	public Light microwaveLight;

	public GameObject dial;
	public bool dialTurned;
	public bool dialMoving;

	public GameObject currentButton;
	public bool buttonMoving;

	public bool cooking;

	public ParticleSystem meatSteam;

	public Texture cookedTexture;





	public bool meatTaken;
	public bool cookingDone;

	/// <summary>
	/// Ends up true after any button press that is not blocked. CookingComplete needs it to turn
	/// the meat cooked.
	/// </summary>
	public bool correctButtonPressed;


	// Use this for initialization
	void Start () {
		
		doorOpen = false;
		doorMoving = false;
		meat.SetActive(false);
		meatTarget.collider.enabled = false;
		microwaveLight.enabled = false;
		buttonMoving = false;
		dialTurned = false;
		cooking = false;
		dialMoving = false;
		cookingDone = false;
		meatTaken = false;

		door.collider.enabled = false;
		dial.collider.enabled = false;



	}
	
	// Update is called once per frame
	void Update () {
	
	}



	public void ClickTimer() {

	}

	/// <summary>
	/// Cooking starts only if the dial is already turned and nothing is cooking. StartCooking also
	/// refuses while the door is open, so the order is: close the door, turn the dial, then press.
	/// </summary>
	public void PushButton(int buttonNum, GameObject button) {

		if (buttonMoving == true) {
			return;
		}

		correctButtonPressed = false;

		AudioController.Play("MicrowaveButton");
		currentButton = button;
		// The button moves in, MicButtonReturn moves it back by the same 0.05, and
		// MicButtonComplete then frees the buttons.
		iTween.MoveBy(currentButton, iTween.Hash("z", 0.05f, "time", 0.1f, "easetype", "linear", "oncomplete", "MicButtonReturn", "oncompletetarget", gameObject));
		buttonMoving = true;

		if (dialTurned == true && cooking == false) {
			StartCooking();
		}

		correctButtonPressed = true;

	}


	public void MicButtonReturn() {

		iTween.MoveBy(currentButton, iTween.Hash("z", -0.05f, "time", 0.1f, "easetype", "linear", "oncomplete", "MicButtonComplete", "oncompletetarget", gameObject));

	}

	public void MicButtonComplete() {

		buttonMoving = false;

	}


	public void ClickDoor() {


		// The door cannot be toggled mid-swing or while the plate is turning.
		if (doorMoving == true || cooking == true) {

			return;

		}

		if (doorOpen == false) {

			AudioController.Play("MicrowaveOpen");
			iTween.RotateBy(door, iTween.Hash("y", -0.15f, "time", 0.5f, "easetype", "EaseOutQuad", "oncomplete", "DoorMoveComplete", "oncompletetarget", gameObject));
			doorOpen = true;
			// The light stays on while the door is open. Only DoorShutComplete turns it off, after
			// the closing swing ends.
			microwaveLight.enabled = true;
			
		} else {
			
			AudioController.Play("MicrowaveClose");
			iTween.RotateBy(door, iTween.Hash("y", 0.15f, "time", 0.5f, "easetype", "EaseOutQuad", "oncomplete", "DoorShutComplete", "oncompletetarget", gameObject));
			doorOpen = false;

		}

		doorMoving = true;

	}

	public void DoorShutComplete() {

		microwaveLight.enabled = false;
		doorMoving = false;

	}


	public void InsertMeat() {

		MyCamera flashCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;

		// Meat goes in only through an open door; otherwise the item is returned to the inventory.
		if (doorOpen == true) {
			
			meat.SetActive(true);
			meatTarget.SetActive(false);
			meat.collider.enabled = false;
			AudioController.Play("MeatToMicrowave");
			flashCam.flashUI.RemoveItem("rawmeat");
			
		} else {

			flashCam.flashUI.ReturnInventoryItem();
			
		}

	}


	public void StartCooking() {

		if (doorOpen == true) {
			return;
		}

		AudioController.Play("RunMicrowave");
		// The plate spins for 3.5 s and its end triggers CookingComplete. Over the same time the
		// dial turns +0.45, undoing TurnDial's -0.45.
		iTween.RotateBy(meatPlate, iTween.Hash("y", 2f, "time", 3.5f, "easetype", "EaseInOutQuad", "oncomplete", "CookingComplete", "oncompletetarget", gameObject));
		iTween.RotateBy(dial, iTween.Hash("z", 0.45f, "time", 3.5f, "easetype", "linear"));

		microwaveLight.enabled = true;
		cooking = true;

		// An empty run still completes and dings, but without steam.
		if (meat.activeSelf == true) {
			meatSteam.Play();
		}

	}



	public void CookingComplete() {

		microwaveLight.enabled = false;
		// Clearing dialTurned means another cook needs a new dial turn.
		dialTurned = false;
		cooking = false;

		// The meat turns cooked only if it was inside during the run.
		if (correctButtonPressed == true && meat.activeSelf == true) {
			meat.renderer.material.SetTexture("_MainTex", cookedTexture);
			cookingDone = true;
		}

		// The meat becomes clickable even after an empty or uncooked run. PickUpCookedMeat then
		// refuses it and shows a callout unless cookingDone is set.
		meat.collider.enabled = true;

		AudioController.Play("MicrowaveDing");

	}


	public void PickUpCookedMeat() {

		if (cookingDone == true) {

			MyCamera flashCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;

			if (flashCam.flashUI.VerifyInventoryRoom() == false) {
				return;
			}

			AudioController.Play("TakePaperScrap");
			meat.SetActive(false);
			flashCam.flashUI.GetItem("cookedmeat");
			meatTaken = true;

		} else {

			CalloutManager.instance.ShowCallout("It doesn't look right.");
			
		}

	}




	public void TurnDial() {

		if (dialMoving == true || dialTurned == true) {
			return;
		}

		AudioController.Play("MicrowaveDial");
		iTween.RotateBy(dial, iTween.Hash("z", -0.45f, "time", 1f, "easetype", "EaseOutQuad", "oncomplete", "DialMoveComplete", "oncompletetarget", gameObject));

		dialMoving = true;

	}


	public void DialMoveComplete() {

		dialTurned = true;
		dialMoving = false;
	}


	public void DoorMoveComplete() {
		doorMoving = false;
	}



	public override void MouseDown(){
		
		GameManager.instance.SwitchCam(this);
		
	}



	public override void EnterCam(){

		meatTarget.collider.enabled = true;
		
		
		door.collider.enabled = true;
		dial.collider.enabled = true;

		// The meat collider is restored on re-entry only while cooked meat is still waiting.
		if (meatTaken == false && cookingDone == true) {
			meat.collider.enabled = true;
		}


		
	}
	
	public override void ExitCam(){
		

		meatTarget.collider.enabled = false;
		meat.collider.enabled = false;

		door.collider.enabled = false;
		dial.collider.enabled = false;

	}
	
}
