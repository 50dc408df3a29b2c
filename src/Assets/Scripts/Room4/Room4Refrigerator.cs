/*
 * Opens and closes the fridge door with a rotate tween, showing its two camera targets only while
 * the door is open, and lets the sprout be taken into the inventory. doorMoving is set when a
 * tween starts and cleared by its completion callback, so clicks during the 0.75 s swing are
 * ignored. The sprout collider is on only between EnterCam and ExitCam.
 */
using UnityEngine;


public class Room4Refrigerator : CamManager {
	
	public GameObject frigeDoor;
	public bool doorMoving;
	public bool doorOpen;
	public GameObject openFreezerTarget;
	public GameObject frigeDoorCamTarget;
	public GameObject sprout;
	public bool sproutTaken;
	

	void Start()
	{
		camTarget.SetActive(false);
		frigeDoorCamTarget.SetActive(false);
		doorOpen = false;
		doorMoving = false;		
		sprout.collider.enabled = false;
		sproutTaken = false;
	}
	
	void Update()
	{
	
	}
	
	public void ClickDoor()
	{
		if (doorMoving) {
			return;
		}
		
		// When the last entry in camManagersList is the one named "_Cam_RefrigeratorDoor", the
		// click gives a callout instead of moving the door.
		if ( GameManager.instance.camManagersList.Count != 0 && GameManager.instance.camManagersList[GameManager.instance.camManagersList.Count-1].name == "_Cam_RefrigeratorDoor") {
			CalloutManager.instance.ShowCallout("I have no use for condiments!");
			return;
		}
		
		if (!doorOpen) {
			OpenDoor();
		}
		else {
			CloseDoor();
		}
	}
	
	public void TakeSprout()
	{
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// With no inventory room nothing changes, and the sprout stays in place.
		if ( !camera.flashUI.VerifyInventoryRoom()) {
			return;
		}
		AudioController.Play("TakePaperScrap");
		sprout.SetActive(false);
		camera.flashUI.GetItem("sprout");
		sproutTaken = true;
	}
	
	public void OpenDoor()
	{
		// Opening is blocked during the tutorial; closing is not.
		if (GameManager.instance.tutorialRunning) {
			return;
		}		
		AudioController.Play("OpenFrige");
		// iTween RotateBy counts whole turns, so 0.19 is about 68 degrees around y.
		iTween.RotateBy(frigeDoor, iTween.Hash ("y", 0.19f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorOpenComplete", "oncompletetarget", this.gameObject));
		camTarget.SetActive(true);
		frigeDoorCamTarget.SetActive(true);
		doorMoving = true;
		doorOpen = true;
	}
	
	public void CloseDoor()
	{
		AudioController.Play("CloseFrige");
		iTween.RotateBy(frigeDoor, iTween.Hash ("y", -0.19f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorCloseComplete", "oncompletetarget", this.gameObject));
		camTarget.SetActive(false);
		frigeDoorCamTarget.SetActive(false);
		doorMoving = true;
		doorOpen = false;
	}
	
	public void DoorCloseComplete()
	{
		doorMoving = false;
	}
	
	public void DoorOpenComplete()
	{
		doorMoving = false;
	}

	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		sprout.collider.enabled = true;
	}
	
	public override void ExitCam () {
		sprout.collider.enabled = false;
	}
}
