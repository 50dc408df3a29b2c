using UnityEngine;
using System.Collections.Generic;

public class Room5FaxMachine : CamManager 
{
	public GameObject faxScreen;
	public List <Texture2D> displayTextureArray;
	public Room5FaxKeypad room5FaxKeypad;
	public GameObject tonerDoor;
	public bool tonerDoorOpen;
	public GameObject faxButton;
	public bool tonerDoorMoving;
	public GameObject tonerCart;
	public bool tonerCartAdded;
	public GameObject faxPaper;
	public bool faxButtonMoving;
	public bool paperAdded;
	public bool paperFaxed;
	
	// Use this for initialization
	void Start () {
		
		// toner door default is closed
		tonerDoorOpen = false;
		tonerDoor.collider.enabled = false;
		tonerDoorMoving = false;
		
		// toner cart defaults
		tonerCartAdded = false;
		tonerCart.SetActive (false);
		tonerDoor.collider.enabled = false;
		
		// fax paper defaults
		faxPaper.SetActive (false);
		
		// fax button defaults
		faxButtonMoving = false;
		
		// setup fax bools
		paperAdded = false;
		paperFaxed = false;
			
		// disable call to keypad
		room5FaxKeypad.camTarget.collider.enabled = false;
		
		
	}	// end start
	
	// Update is called once per frame
	void Update () {
		
	}	// end update
	
	// click fax button
	public void PressFaxButton()
	{
		// if moving, exit
		if (faxButtonMoving) {
			// Clicks are dropped until FaxButtonUp runs at the end of the 0.15 s return tween.
			return;
		}
		
		// play sound clip
		AudioController.Play ("FaxButton");
		
		// animate fax button
		iTween.MoveBy (faxButton, iTween.Hash ("z", -0.03f, "time", 0.15f, "easetype", "linear", "oncomplete", "FaxButtonDown", "oncompletetarget", this.gameObject));
		
		// flag button as moving
		faxButtonMoving = true;
	}
	
	// fax button down
	public void FaxButtonDown() 
	{
		// release fax button
		iTween.MoveBy (faxButton, iTween.Hash ("z", 0.03f, "time", 0.15f, "easetype", "linear", "oncomplete", "FaxButtonUp", "oncompletetarget", this.gameObject));
		
		// check for conditions to send fax
		if (tonerCartAdded && paperAdded && !paperFaxed && !tonerDoorOpen && room5FaxKeypad.PhoneNumberCorrect()==true) 
		{
			// play fax sound clip and initiate animation
			AudioController.Play ("Faxing");
			// Reached only with toner and paper in, the door shut, nothing faxed yet and the
			// keypad's last four digits matching, all read when the press tween ends, not at the
			// click.
			faxPaper.animation.Play ();
			// Blocks a second send on later presses.
			paperFaxed = true;
			// Screen textures follow the state: slot 1 toner only, slot 2 toner and paper, slot 3
			// faxed, so the list needs at least four entries.
			faxScreen.renderer.material.SetTexture ("_MainTex", displayTextureArray[3]);
			
			// check to make sure we are current on min cam
			if (GameManager.instance.camManagersList[GameManager.instance.camManagersList.Count - 1] != this) {
				// The last entry of camManagersList is taken as the current view; from any other
				// view one RewindCam is done. An empty list would throw here.
				GameManager.instance.RewindCam();
			}
		}
	}
	
	// fax button up
	public void FaxButtonUp()
	{
		// clear flag
		faxButtonMoving = false;
	}
	
	// fax screen clicked
	public void ClickFaxScreen()
	{
		CalloutManager.instance.ShowCallout ("The machine is not working.");
	}
	
	// paper to fax
	public void PaperToFax()
	{
		// play sound clip
		AudioController.Play ("FaxPaper");
		
		// grab document from inventory
		MyCamera myCamera = FindObjectOfType (typeof(MyCamera)) as MyCamera;
		myCamera.flashUI.RemoveItem ("officepaper");
		
		// add object and animate
		faxPaper.SetActive (true);
		paperAdded = true;
		iTween.MoveBy (faxPaper, iTween.Hash ("z", 0.05f, "time", 0.5f, "easetype", "linear"));
		
		// change screen if appropriate
		if (tonerCartAdded) {
			faxScreen.renderer.material.SetTexture ("_MainTex", displayTextureArray[2]);
		}
	}
	
	// toner to drawer
	public void TonerToDrawer()
	{
		// grab cart from inventory
		MyCamera myCamera = FindObjectOfType (typeof(MyCamera)) as MyCamera;
		
		// check for closed door
		if (!tonerDoorOpen) {
			// With the door shut the cart goes back to the inventory and nothing changes.
			myCamera.flashUI.ReturnInventoryItem ();
		}
		else {
			// play sound clip
			AudioController.Play ("TonerCart");
			
			// grab cart from inventory
			myCamera.flashUI.RemoveItem ("tonercart");
			
			// add object
			tonerCart.SetActive (true);
			tonerCartAdded = true;

			// close door and disable further interaction
			ClickTonerDrawer ();
			// ClickTonerDrawer shut the open door; with the cart in, EnterCam no longer re-enables
			// the door, so it stays closed.
			tonerDoor.collider.enabled = false;
			
			// ajust display screen if appropriate
			if (!paperAdded) {
				faxScreen.renderer.material.SetTexture ("_MainTex", displayTextureArray[1]);
			}
			else {
				faxScreen.renderer.material.SetTexture ("_MainTex", displayTextureArray[2]);
			}
		}
	}	// end toner to drawer
	
	// click toner drawer
	public void ClickTonerDrawer()
	{
		// check if already moving
		if (tonerDoorMoving) {
			return;
		}
		
		// open or close as appropriate
		if (tonerDoorOpen == false) 
		{
			iTween.RotateBy (tonerDoor, iTween.Hash ("x", 0.14f, "time", 0.4f, "easetype", "linear", "oncomplete", "TonerDoorDone", "oncompletetarget", this.gameObject));
			// The open flag flips when the rotation starts, not when it ends. iTween counts full
			// turns, so 0.14 is about 50 degrees.
			tonerDoorOpen = true;
			AudioController.Play ("OpenFaxDoor");
		}
		else 
		{
			iTween.RotateBy (tonerDoor, iTween.Hash ("x", -0.14f, "time", 0.4f, "easetype", "linear", "oncomplete", "TonerDoorDone", "oncompletetarget", this.gameObject));
			tonerDoorOpen = false;
			AudioController.Play ("CloseFaxDoor");
		}
		
		// door begins moving
		tonerDoorMoving = true;
	}	// end toner drawer
	
	// toner door open/close complete
	public void TonerDoorDone()
	{
		// clear bool
		tonerDoorMoving = false;
	}	// end toner door done
	
	
	// check for mouse click
	public override void MouseDown() {
		
		GameManager.instance.SwitchCam (this);
	}	// end mousedown
	
	// player is entering cam
	public override void EnterCam() {
			
		camTarget.SetActive (false);
		faxButton.collider.enabled = true;
		// The door stays clickable until the cart is in, or while it is still open.
		if (!tonerCartAdded || tonerDoorOpen) {
			tonerDoor.collider.enabled = true;
		}
		// The keypad view can be reached only from this view; Start and ExitCam disable it.
		room5FaxKeypad.camTarget.collider.enabled = true;
	}	// end entercam
	
	// player is exiting cam
	public override void ExitCam() {
		
		// disable door colliders
		tonerDoor.collider.enabled = false;
		
		// turn on cam target
		camTarget.SetActive (true);
		
		// disable call to keypad cam
		room5FaxKeypad.camTarget.collider.enabled = false;
	}	// end exitcam
}
