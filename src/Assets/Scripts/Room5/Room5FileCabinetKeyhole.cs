using UnityEngine;

/// <summary>
/// Camera view of the file cabinet keyhole. Picking the lock sets drawerUnlocked, which
/// Room5HintManager reads to choose a hint.
/// </summary>
public class Room5FileCabinetKeyhole : CamManager 
{
		
	public Room5Disk room5Disk;				// reference for disk removed check
	public GameObject keyholeTarget;
	public GameObject lockPick;
	public bool drawerUnlocked;
	
	// Use this for initialization
	void Start () 
	{
		// The keyhole can only be clicked while this cam is active; EnterCam and ExitCam switch
		// its collider on and off.
		keyholeTarget.collider.enabled = false;
		drawerUnlocked = false;
		lockPick.SetActive (false);
	}	// end start
	
	// Update is called once per frame
	void Update () 
	{
		
	}	// end update
	
	// click on keyhole
	public void ClickKeyhole()
	{
		// if drawer locked, display callout
		if (!drawerUnlocked) {
			CalloutManager.instance.ShowCallout ("Looks like I need a key.");
		}
	}	// end clickkeyhole
	
	// insert paper clip
	public void InsertPaperClip()
	{
		// flag drawer as unlocked
		drawerUnlocked = true;
		
		// animate pick
		lockPick.SetActive (true);
		lockPick.animation.Play ();
		
		// play sound
		AudioController.Play ("PickLock");
		
		// disable cam target
		camTarget.SetActive (false);
		
		// remove paperclip from inventory
		MyCamera myCamera = FindObjectOfType (typeof(MyCamera)) as MyCamera;
		// The lockpick leaves the inventory here. AnimationComplete gives it back only while the
		// disk has not been ejected.
		myCamera.flashUI.RemoveItem ("lockpick");
		
	}	// end insert paperclip
	
	// lock pick animation complete
	public void AnimationComplete()
	{
		// find camera
		MyCamera myCamera = FindObjectOfType (typeof(MyCamera)) as MyCamera;
		
		// hide lockpick
		lockPick.SetActive (false);
		
		// return to inventory if disk isn't ejected
		if (!room5Disk.diskEjected) {
			// Once the disk is ejected the lockpick is not given back, so it stays out of the
			// inventory.
			myCamera.flashUI.GetItem ("lockpick");
		}
	}	// end animation complete
	
	// check for mouse click
	public override void MouseDown() {
		
		GameManager.instance.SwitchCam (this);
	}	// end mousedown
	
	// player is entering cam
	public override void EnterCam() {
		
		// While inside this cam, its own target stops taking clicks and only the keyhole does.
		camTarget.collider.enabled = false;
		keyholeTarget.collider.enabled = true; 
	}	// end entercam
	
	// player is exiting cam
	public override void ExitCam() {
		
		keyholeTarget.collider.enabled = false; 
	}	// end exitcam
}
