/*
 * Runs the freezer view: its door toggles open and closed, the interior camera view becomes
 * reachable only once the door has fully opened, and a paper scrap from the inventory can be
 * placed inside. Opening and closing each swap which of the open and close targets is clickable,
 * and set doorMoving until the tween's completion callback clears it.
 */
using UnityEngine;

public class Room4Freezer : CamManager {
	
	public GameObject freezerPaper;
	public GameObject paperTarget;
	public GameObject freezerDoor;
	
	public GameObject interiorCamTarget;
	
	
	public bool doorMoving;
	public bool doorOpen;
	
	public GameObject openFreezerTarget;
	public GameObject closeFreezerTarget;
	public bool rawMeatTaken;
	
	// Use this for initialization
	void Start () {
		
		freezerPaper.SetActive(false);
		paperTarget.collider.enabled = false;
		interiorCamTarget.SetActive(false);
		closeFreezerTarget.collider.enabled = false;
		doorOpen = false;
		doorMoving = false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ClickDoor()
	{
		if(doorMoving)
		{
			return;
		}
		if(!doorOpen)
		{
			// Only this path checks doorMoving; OpenFreezerDoor and CloseFreezerDoor start a new
			// swing when called directly.
			OpenFreezerDoor();
		}
		else
		{
			CloseFreezerDoor();
		}
	}
	
	public void OpenFreezerDoor()
	{
		AudioController.Play("OpenFreezer");
		// 0.19 of a full turn is about 68 degrees.
		iTween.RotateBy(freezerDoor, iTween.Hash("y", 0.19f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorOpenComplete", "oncompletetarget", gameObject));
		camTarget.SetActive(false);
		closeFreezerTarget.collider.enabled = true;
		doorMoving = true;
		openFreezerTarget.SetActive(false);
		doorOpen = true;
	}
	
	public void CloseFreezerDoor()
	{
		AudioController.Play("CloseFreezer");
		iTween.RotateBy(freezerDoor, iTween.Hash("y", -0.19f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorCloseComplete", "oncompletetarget", gameObject));
		camTarget.SetActive(true);
		closeFreezerTarget.collider.enabled = false;
		// The interior view goes away as soon as closing starts, whereas DoorOpenComplete adds it
		// back only once opening ends.
		interiorCamTarget.SetActive(false);
		openFreezerTarget.SetActive(true);
		doorMoving = true;
		doorOpen = false;
	}
	
	public void DoorCloseComplete()
	{
		doorMoving = false;
	}
	
	public void DoorOpenComplete()
	{
		interiorCamTarget.SetActive(true);
		doorMoving = false;
	}
	
	public void AddPaperScrap()
	{
		freezerPaper.SetActive(true);
		AudioController.Play("TakePaperScrap");
		MyCamera myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		myCamera.flashUI.RemoveItem("paperscrap");
	}
	
	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam()
	{
	 	// The paper target is clickable only while this view is active.
	 	paperTarget.collider.enabled = true;
	}
	
	public override void ExitCam()
	{
	 	paperTarget.collider.enabled = false;
	}
}
