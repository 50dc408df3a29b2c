/*
 * Runs the elevator keypad: each press animates its button and appends the button number to a
 * running string, and the door opens when the last three presses read 6, 3, 1 and the table has
 * poison added. Opening hands the camera to the ending view, closes the freezer and fridge,
 * disables their doors and, 0.75 seconds later, shows the level-ending screen and saves progress.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room4ElevatorControls : CamManager {
	
	public Room4Ending room4Ending;
	public Room4Table room4Table;
	public Room4Freezer room4Freezer;
	public Room4Refrigerator room4Refrigerator;
	
	public List<GameObject> elevatorButtonList;
	public int currentButtonIndex;
	public bool buttonMoving;
	public string comboString;
	public string comboTarget;
	public GameObject elevatorDoor;
	public bool doorOpened;
	public GameObject doorCalloutTarget;
	public GameObject fridgeDoor;
	public GameObject freezerDoor;
	public GameObject doorHitSpot;

	
	// Use this for initialization
	void Start () {
		
		buttonMoving = false;
		comboString = string.Empty;
		doorOpened = false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OpenElevatorDoor()
	{
		AudioController.Play("OpenElevatorDoor");
		
		iTween.MoveBy(elevatorDoor, iTween.Hash("z", 10.0f, "time", 3.0f, "easetype", "Linear", "oncomplete", "OpenDoorComplete", "oncompletetarget", gameObject));
	}
	
	public void OpenDoorComplete()
	{
	}
	
	
	public void ClickElevatorButton(int buttonNum, GameObject button) {
		
		if(buttonMoving)
		{
			return;
		}
		
		// The camera is locked for each press; ElevatorButtonRelease unlocks it only while the
		// door is still shut, so after the combination it stays locked.
		GameManager.instance.camLock = true;
		AudioController.Play("TelephoneButton");
		
		currentButtonIndex = buttonNum;
		// Button numbers start at 1, so button 1 is elevatorButtonList[0]. The button moves -0.04
		// along x in 0.1 seconds, then ElevatorButtonRelease moves it back.
		iTween.MoveBy(elevatorButtonList[buttonNum-1], iTween.Hash("x", -0.04f, "time", 0.1f, "easetype", "Linear", "oncomplete", "ElevatorButtonRelease", "oncompletetarget", gameObject));
		buttonMoving = true;
		
		
		// comboString is never cleared and only its last three characters are checked: presses 2,
		// 6, 3, 1 give "2631", whose tail "631" matches.
		comboString+=buttonNum.ToString();
		if(comboString.Length >= 3 && !doorOpened)
		{
			string num1 = comboString.Substring(comboString.Length-3,1);
			string num2 = comboString.Substring(comboString.Length-2,1);
			string num3 = comboString.Substring(comboString.Length-1,1);
			if(num1 == "6" && num2 == "3" && num3 == "1" && room4Table.poisonAdded)
			{
				OpenElevatorDoor();
				AudioController.Play("");
				doorOpened = true;
				GameManager.instance.SwitchCam(room4Ending);
				Camera.main.animation.Play();
				Invoke("ShowEnding", 0.75f);
				// Each door is closed through its own method before the door objects are
				// deactivated below.
				if(room4Freezer.doorOpen)
				{
					room4Freezer.CloseFreezerDoor();
				}
				if(room4Refrigerator.doorOpen)
				{
					room4Refrigerator.CloseDoor();
				}
				fridgeDoor.SetActive(false);
				freezerDoor.SetActive(false);
				doorHitSpot.collider.enabled = false;
				doorCalloutTarget.SetActive(false);
			}
		}
		
	}
	public void ShowEnding()
	{
		
		MyCamera myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		myCamera.flashUI.DisplayLevelEnding();
		AudioController.StopAll(1.0f);
		AudioController.PlayMusic("LevelEndLoop");
		GameManager.instance.gameState = "menu";
		GameManager.instance.WriteLevelData(1,2);
		GameManager.instance.WriteLevelData(2,1);
		GameManager.instance.UpdateUIProgress();
		
		if(Application.platform == RuntimePlatform.Android)
		{
			//platform specific code here
			GameInitializer.instance.FireAchievement("Grandma's Dead!");
		}
		
	}
	
	public void ElevatorButtonRelease()
	{
		iTween.MoveBy(elevatorButtonList[currentButtonIndex-1], iTween.Hash("x", 0.04f, "time", 0.1f, "easetype", "Linear", "oncomplete", "PhoneButtonComplete", "oncompletetarget", gameObject));
		if(!doorOpened)
		{
			GameManager.instance.camLock = false;
		}
	}
	
	public void PhoneButtonComplete()
	{
		// buttonMoving stays set through press and release, about 0.2 seconds, and presses made in
		// that time are dropped.
		buttonMoving = false;
	}
	
	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam()
	{
	 	
	}
	
	public override void ExitCam()
	{
	 	
	}
}
