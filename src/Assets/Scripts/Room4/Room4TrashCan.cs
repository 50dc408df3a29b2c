/*
 * Drives the trash can view: clicking the lid tweens it open, and the advertisement inside can be
 * taken into the inventory. binMoving blocks new lid clicks while a tween runs. inScene tracks
 * whether this view is active, so a lid left open is closed automatically on exit, either at once
 * or as soon as the opening tween finishes.
 */
using UnityEngine;

public class Room4TrashCan : CamManager 
{
	public GameObject canLid;
	public bool lidOpen;
	
	public GameObject advertisement;
	
	public bool inScene;
	public bool binMoving;
	public bool adTaken;

	// Use this for initialization
	void Start () 
	{
		lidOpen = false;
		canLid.collider.enabled = false;
		advertisement.collider.enabled = false;
		
		inScene = false;
		binMoving = false;
		adTaken = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void PickUpAdvertisement()
	{
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// With a full inventory the click does nothing, and the advertisement stays in place.
		if(!camera.flashUI.VerifyInventoryRoom())
			return;
		
		AudioController.Play("PickUpAdvertisement");
		camera.flashUI.GetItem("advertisement");
		advertisement.SetActive(false);
		
		adTaken = true;		
	}
	
	public void ClickTop( )
	{
		// Only a closed, still lid reacts; closing happens on its own through CloseTop.
		if(lidOpen || binMoving)
			return;
		
		AudioController.Play("TrashOpen");
		// Opens by -0.15 on z over 0.65 s; CloseTop applies +0.15, so open and close cancel out.
		iTween.RotateBy(canLid, iTween.Hash("z", -0.15f, "time", 0.65f, "easetype", "EaseOutQuad", "oncomplete", "BinMoveComplete", "oncompletetarget", gameObject));
		lidOpen = true;
		
		binMoving = true;
	}
	
	public void CloseTop()
	{
		AudioController.Play("TrashClose");
		iTween.RotateBy(canLid, iTween.Hash("z", 0.15f, "time", 0.3f, "easetype", "linear", "oncomplete", "CloseTopComplete", "oncompletetarget", gameObject));
		lidOpen = false;
		
		binMoving = true;
	}
	
	
	public void BinMoveComplete()
	{
		binMoving = false;
		// If the view was left while the lid was still opening, ExitCam could not close it, so it
		// closes here once the tween ends.
		if(!inScene)
		{
			CloseTop();
		}
	}
	
	public void CloseTopComplete()
	{
		binMoving = false;
	}
	
	public override void MouseDown( )
	{
		GameManager.instance.SwitchCam(this);
	}
	
	
	public override void EnterCam( )
	{
		canLid.collider.enabled = true;
		advertisement.collider.enabled = true;
		
		inScene = true;
	}
	
	public override void ExitCam()
	{
		// A lid still opening is left to BinMoveComplete, which sees inScene false and closes it.
		if(lidOpen && !binMoving)
			CloseTop();
		
		inScene = false;
		
		advertisement.collider.enabled = false;
		canLid.collider.enabled = false;
	}
}
