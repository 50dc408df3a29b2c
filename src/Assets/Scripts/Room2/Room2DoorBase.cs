/*
 * Lets the player pick up the eviction notice from this view: when the inventory has room, it adds
 * the item and hides both the notice and camTarget. Clicking switches the camera here.
 */
using UnityEngine;

public class Room2DoorBase : CamManager
{
	
	public GameObject evictionNotice;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void PickUpEvictionNotice()
	{
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if(!myCam.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		
		AudioController.Play("PickUpMatch");
		myCam.flashUI.GetItem("evictionnotice");
		evictionNotice.SetActive(false);	
		camTarget.SetActive(false);
	}
	
	public override void MouseDown(){
		GameManager.instance.SwitchCam(this);
	}
		
	public override void EnterCam(){
		
	}

	public override void ExitCam(){
		
	}
}
