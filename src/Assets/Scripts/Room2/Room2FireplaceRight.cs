/*
 * Opens a hidden fireplace panel, revealing a matchbook the player can take into the inventory.
 * The matchbook's collider is on only in this view, after the panel opens and before it is taken.
 */
using UnityEngine;

public class Room2FireplaceRight : CamManager
{
	
	public ParticleSystem dustRelease;
	
	public GameObject hiddenDoor;
	
	public GameObject matches;
	public bool matchesTaken;
	public bool hiddenDoorOpen;
	
	// Use this for initialization
	void Start ()
	{
		hiddenDoorOpen = false;
		matchesTaken = false;
		
		matches.collider.enabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void OpenHiddenDoor()
	{
		// The panel slides up 2 units over 1.2 seconds; the matches become clickable at once, not
		// when the move ends.
		iTween.MoveBy(hiddenDoor,iTween.Hash("y",2.0f,"time",1.2f,"easetype","EaseOutQuad"));
		hiddenDoorOpen = true;
		AudioController.Play("FireplacePanel");
		matches.collider.enabled = true;
		
		dustRelease.Play();
	}
	
	public void PickUpMatchbook()
	{
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// Leaves the matchbook in place when the inventory has no room.
		if(!myCam.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		
		AudioController.Play("PickUpMatch");
		myCam.flashUI.GetItem("matchbook");
		matches.SetActive(false);
		matchesTaken = true;
	}
	
	public override void MouseDown(){
		GameManager.instance.SwitchCam(this);
	}
		
	public override void EnterCam()
	{
		if(!matchesTaken && hiddenDoorOpen)
		{
			matches.collider.enabled = true;
		}
	}

	public override void ExitCam(){
		matches.collider.enabled = false;
	}

}
