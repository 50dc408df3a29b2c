/*
 * Handles the freezer corner. Attaching the wheel removes the wooden block, and the screwdriver
 * there can be picked up. AddWheel and TakeScrewdriver each hide camTarget only if the other has
 * already happened, so the view is closed off after both, in either order.
 */
using UnityEngine;

public class Room3Wheel : CamManager {

	public GameObject wheelHitTarget;	
	public bool wheelAdded;
	public GameObject freezerBlock;
	public bool screwdriverTaken;
	public GameObject screwdriver;
	// Use this for initialization
	void Start () {
		wheelHitTarget.collider.enabled = false;
		wheelAdded = false;
		screwdriverTaken = false;
		screwdriver.collider.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Once the wheel is attached, clicking the block shows nothing.
	/// </summary>
	public void ShowWheelCallout() {
		if(!wheelAdded)
		{
			CalloutManager.instance.ShowCallout("A wooden block supports the freezer.");
		}
	}
	
	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}

	public void AddWheel() {
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		AudioController.Play("AttachWheel");
		myCam.flashUI.RemoveItem("wheel");
		wheelAdded = true;
		freezerBlock.SetActive(false);
		if(screwdriverTaken)
			camTarget.SetActive(false);
	}

	public void TakeScrewdriver() {
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;

		if(!myCam.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		AudioController.Play("PickUpScrewdriver");
		myCam.flashUI.GetItem("screwdriver");
		screwdriver.SetActive(false);
		screwdriverTaken = true;
		if(wheelAdded)
			camTarget.SetActive(false);
	}
	
	public override void EnterCam () {
		// The wheel target is clickable only until the wheel is attached.
		if(!wheelAdded)
			wheelHitTarget.collider.enabled = true;
		else
			wheelHitTarget.collider.enabled = false;
		screwdriver.collider.enabled = true;
	}
	
	public override void ExitCam () {
		wheelHitTarget.collider.enabled = false;
		screwdriver.collider.enabled = false;
	}
}
