/*
 * Opens a hidden fireplace panel, revealing a remote the player can take into the inventory. The
 * remote's collider is on only in this view, after the panel opens and before the remote is taken.
 */
using UnityEngine;

public class Room2FireplaceLeft : CamManager
{
	
	public ParticleSystem dustRelease;
	
	public GameObject hiddenDoor;
	
	public GameObject remote;
	public bool remoteTaken;
	public bool hiddenDoorOpen;
	
	// Use this for initialization
	void Start ()
	{
		hiddenDoorOpen = false;
		remoteTaken = false;
		
		remote.collider.enabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void OpenHiddenDoor()
	{
		// The panel slides up 2 units over 1.2 seconds; the remote becomes clickable at once, not
		// when the move ends.
		iTween.MoveBy(hiddenDoor,iTween.Hash("y",2.0f,"time",1.2f,"easetype","EaseOutQuad"));
		hiddenDoorOpen = true;
		AudioController.Play("FireplacePanel");
		remote.collider.enabled = true;
		
		dustRelease.Play();
	}
	
	public void PickUpRemote()
	{
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// Leaves the remote in place when the inventory has no room.
		if(!myCam.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		
		AudioController.Play("PickUpMatch");
		myCam.flashUI.GetItem("remote");
		remote.SetActive(false);
		remoteTaken = true;
	}
	
	public override void MouseDown(){
		GameManager.instance.SwitchCam(this);
	}
		
	public override void EnterCam()
	{
		if(!remoteTaken && hiddenDoorOpen)
		{
			remote.collider.enabled = true;
		}
	}

	public override void ExitCam()
	{
		remote.collider.enabled = false;
	}

}
