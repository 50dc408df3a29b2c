/*
 * Drives the elevator finale: the hand lever is attached from the inventory, pulled, the elevator
 * door slides open and control passes to the ending view. The steps are chained by timers, not by
 * player input. AddLever schedules ClickLever after 0.5 s. ClickLever starts the lever and door
 * tweens and schedules SwitchToEndCam 0.5 s later, which schedules ShowEnding 0.75 s after that.
 * leverAdded gates the pull, and elevatorDoorOpen silences the door callout once the ending view
 * takes over.
 */
using UnityEngine;

public class Room3ElevatorLever : CamManager
{
	public Room3Ending room3Ending;
	public GameObject leverHitTarget;
	public GameObject lever;
	public bool leverAdded;
	public GameObject elevatorDoor;
	public bool elevatorDoorOpen;
	
	void Start()
	{
		// The hit target can't be clicked until EnterCam enables it, so the lever can only be
		// attached from this view.
		leverHitTarget.collider.enabled = false;
		leverAdded = false;
		lever.SetActive(false);
		elevatorDoorOpen = false;
	}

	void Update()
	{
		
	}
	
	public void ClickElevatorDoor()
	{
		if (elevatorDoorOpen) return;
		CalloutManager.instance.ShowCallout("The door is impenetrable.");
	}
	
	public void AddLever()
	{
		AudioController.Play("AttachLever");
		GameManager.instance.camLock = true;
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;		
		camera.flashUI.RemoveItem("handlever");
		leverHitTarget.SetActive(false);
		lever.SetActive(true);
		leverAdded = true;
		// The lever is pulled automatically. Invoke looks the method up by its string name, so
		// renaming ClickLever would make this call find nothing at runtime.
		Invoke("ClickLever", 0.5f);
	}
	
	public void ClickLever()
	{
		// Guards against a pull before AddLever has attached the lever.
		if (!leverAdded) return;
		// iTween rotation amounts are fractions of a full turn, so 0.2 is 72 degrees. LeverReverse
		// then turns by -0.35 (-126 degrees), which leaves the lever 54 degrees past its start on
		// the other side.
		iTween.RotateBy(lever, iTween.Hash("x", 0.2, "time", 0.2f, "easetype", "linear", "oncomplete", "LeverReverse", "oncompletetarget", gameObject));
		iTween.MoveBy(elevatorDoor, iTween.Hash("z", 10.0f, "time", 3.0f, "easetype", "linear", "oncomplete", "ElevatorDoorOpenComplete", "oncompletetarget", gameObject));
		AudioController.Play("PullLever");
		Invoke("SwitchToEndCam", 0.5f);
	}
	
	public void SwitchToEndCam()
	{
		GameManager.instance.SwitchCam(room3Ending);
		Camera.main.animation.Play();
		elevatorDoorOpen = true;
		Invoke("ShowEnding", 0.75f);
	}
	
	public void ShowEnding()
	{
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;		
		camera.flashUI.DisplayLevelEnding();
		AudioController.StopAll(1.0f);
		AudioController.PlayMusic("LevelEndLoop");
		GameManager.instance.gameState = "menu";
		GameManager.instance.WriteLevelData(4, 2);
		GameManager.instance.WriteLevelData(5, 1);
		GameManager.instance.UpdateUIProgress();
		if (Application.platform == RuntimePlatform.Android)
		{
			GameInitializer.instance.FireAchievement("Jaw Dropper!");
		}
	}
	
	public void LeverReverse()
	{
		AudioController.Play("OpenDoors");
		iTween.RotateBy(lever, iTween.Hash("x", -0.35, "time", 1.0f, "easetype", "linear"));

	}
	
	/// <summary>
	/// Empty target of the door tween's oncomplete callback; the tween names it as a string.
	/// </summary>
	public void ElevatorDoorOpenComplete()
	{
	}
	
	public override void MouseDown()
	{
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam()
	{
		leverHitTarget.collider.enabled = true;
	}
	
	public override void ExitCam()
	{
		leverHitTarget.collider.enabled = false;
	}
}
