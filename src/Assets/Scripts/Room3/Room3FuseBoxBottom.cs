/*
 * Offers the fuse1 item in the lower fuse box view. The fuse can be clicked only while this view
 * is active and the fuse hasn't been taken, and picking it up needs free inventory room.
 */
using UnityEngine;

public class Room3FuseBoxBottom : CamManager
{
	public GameObject fuse;
	public bool fuseTaken;

	void Start()
	{
		fuseTaken = false;
		fuse.collider.enabled = false;
	}

	void Update()
	{

	}
	
	public void PickUpFuse()
	{		
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;		
		if (!camera.flashUI.VerifyInventoryRoom()) return;
		AudioController.Play("PickUpScrewdriver");
		camera.flashUI.GetItem("fuse1");
		fuse.SetActive(false);
		fuseTaken = true;
	}	
	
	public override void MouseDown()
	{
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam()
	{
		if (!fuseTaken)
		{
			fuse.collider.enabled = true;
		}
	}
	
	public override void ExitCam()
	{
		fuse.collider.enabled = false;
	}
}
