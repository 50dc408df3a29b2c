/*
 * Runs the freezer interior view, where the raw meat is clickable only while the view is active
 * and a click moves it into the inventory.
 */
using UnityEngine;

public class Room4FreezerInterior : CamManager {
	
	public GameObject meat;
	public bool rawMeatTaken;

	// Use this for initialization
	void Start () {
		meat.collider.enabled = false;
		rawMeatTaken = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void TakeMeat()
	{
		MyCamera myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// With a full inventory the method returns early and the meat stays in place.
		if(!myCamera.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		AudioController.Play("PickUpSoup");
		meat.SetActive(false);
		myCamera.flashUI.GetItem("rawmeat");
		rawMeatTaken = true;
	}
	
	
	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam()
	{
	 	meat.collider.enabled = true;
	}
	
	public override void ExitCam()
	{
	 	meat.collider.enabled = false;
	}
}
