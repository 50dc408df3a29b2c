/*
 * Runs the paint can close-up, where the box cutter, the rag and the fuse are picked up and the
 * lid is opened. Start disables every collider. EnterCam enables them again based on the progress
 * flags, and ExitCam disables them, so the items respond only between those two calls. OpenCan
 * starts the lid animation; ClickPaintCanLid.AnimationComplete then calls LidAnimationComplete,
 * which hides the lid and enables the rag. Opening also depends on Room3FreezerRight, since its
 * iceRemoved flag decides what happens to the screwdriver.
 */
using UnityEngine;

public class Room3PaintCan : CamManager {

	public bool boxcutterTaken;
	public GameObject boxCutter;
	public GameObject ragInCan;
	public bool lidRemoved;
	public bool ragTaken;
	public GameObject paintCanLid;
	public bool lidAnimating;
	public GameObject fuse;
	public bool fuseTaken;
	
	public Room3FreezerRight room3FreezerRight;

	// Use this for initialization
	void Start () {
		boxcutterTaken = false;
		boxCutter.collider.enabled = false;
		lidRemoved = false;
		ragTaken = false;
		ragInCan.collider.enabled = false;
		paintCanLid.collider.enabled = false;
		lidAnimating = false;
		fuse.collider.enabled = false;
		fuseTaken = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void PickUpFuse() {
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;

		// When the inventory check fails, the method returns before any state changes, so the fuse
		// stays in place and can be clicked again.
		if(!myCam.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		AudioController.Play("PickUpScrewdriver");
		myCam.flashUI.GetItem("fuse3");
		fuse.SetActive(false);
		fuseTaken = true;
	}
	
	/// <summary>
	/// The fuse becomes clickable at once, but the rag only becomes clickable once
	/// LidAnimationComplete runs.
	/// </summary>
	public void OpenCan() {
		AudioController.Play("OpenPaintCan");
		paintCanLid.animation.Play();
		lidAnimating = true;
		paintCanLid.collider.enabled = false;
		fuse.collider.enabled = true;
		lidRemoved = true;
		
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		
		// If the freezer ice has been removed, the screwdriver is removed from the inventory.
		// Otherwise ReturnInventoryItem is called and the screwdriver is not removed.
		if(room3FreezerRight.iceRemoved)
		{
			myCam.flashUI.RemoveItem("screwdriver");
		}
		else
		{
			myCam.flashUI.ReturnInventoryItem();
		}
	}
	
	public void LidAnimationComplete() {
		ragInCan.collider.enabled = true;
		lidAnimating = false;
		paintCanLid.SetActive(false);
	}
	
	public void ClickCanLid() {
		CalloutManager.instance.ShowCallout("The lid is tightly secured.");
	}
	
	/// <summary>
	/// The inventory check comes first, so a full inventory blocks even the callout. Until the lid
	/// is off, clicking the rag only shows the callout and does not take it.
	/// </summary>
	public void PickUpRag() {
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;

		if(!myCam.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		if(!lidRemoved)
		{
			CalloutManager.instance.ShowCallout("A dirty rag is wedged inside the paint can.");
			return;
		}
		AudioController.Play("TakeRag");
		myCam.flashUI.GetItem("rag");
		ragInCan.SetActive(false);
		ragTaken = true;
	}
	
	public void TakeBoxCutter() {
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if(!myCam.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		AudioController.Play("PickUpScrewdriver");
		myCam.flashUI.GetItem("boxcutter");
		boxCutter.SetActive(false);
		boxcutterTaken = true;
	}
	
	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	/// <summary>
	/// Before the lid is removed, the rag collider is still enabled, so a click on the rag reaches
	/// PickUpRag's callout branch. The fuse collider is enabled only when the lid is off and the
	/// fuse is still there.
	/// </summary>
	public override void EnterCam () {
		boxCutter.collider.enabled = true;
		if(lidRemoved)
		{
			paintCanLid.collider.enabled = false;
		}
		else
		{
			paintCanLid.collider.enabled = true;
		}
		if(ragTaken)
		{
			ragInCan.collider.enabled = false;
		}
		else
		{
			ragInCan.collider.enabled = true;
		}
		if(lidRemoved && !fuseTaken)
		{
			fuse.collider.enabled = true;
		}
	}
	
	public override void ExitCam () {
		boxCutter.collider.enabled = false;
		ragInCan.collider.enabled = false;
		paintCanLid.collider.enabled = false;
		fuse.collider.enabled = false;
	}

}
