/*
 * Drives the room's exit. The template goes on the wall only after both holes are cut, spray paint
 * then reveals the elevator buttons, and pressing the bottom button runs iTween callbacks and
 * Invoke delays that end at the level-end screen. The chain runs ClickElevatorButton, ButtonDown,
 * ButtonClickComplete, SwitchToEndCam, then ShowEnding, and endingFired stops it from running
 * twice.
 */
using UnityEngine;

public class Room2ElevatorControls : CamManager
{
	public Room2Ending room2Ending;
	
	public GameObject templateHitspot;
	
	public Room2InspectTemplate room2InspectTemplate;
	public bool templateAddedToWall;
	public GameObject templateOnWall;

	public GameObject topButton;
	public GameObject bottomButton;
	public bool buttonAnimating;

	public GameObject elevatorDoor;
	
	public GameObject doorCallout;
	/// <summary>
	/// Set when the door starts opening; later button clicks are ignored.
	/// </summary>
	public bool endingFired;

	// Use this for initialization
	void Start ()
	{
		templateAddedToWall = false;
		templateOnWall.SetActive(false);
		
		topButton.SetActive(false);
		bottomButton.SetActive(false);
		buttonAnimating = false;
		
		endingFired = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void ClickElevatorButton()
	{
		if(buttonAnimating || endingFired)
		{
			return;
		}
		
		// Locks the camera for the ending; nothing in this class clears the lock.
		GameManager.instance.camLock = true;	
		
		//click button
		AudioController.Play("ElevatorButton");
		// Moves the button 0.1 up on y; ButtonDown then moves it back.
		iTween.MoveBy(bottomButton,iTween.Hash("y",0.1f,"time", 0.1f,"easetype","linear","oncomplete","ButtonDown","oncompletetarget",this.gameObject ) );
		buttonAnimating = true;

	}
	
	public void ButtonDown()
	{
		//release button
		iTween.MoveBy(bottomButton,iTween.Hash("y",-0.1f,"time", 0.1f,"easetype","linear","oncomplete","ButtonClickComplete","oncompletetarget",this.gameObject ) );
	}
	
	public void ButtonClickComplete()
	{
		buttonAnimating = false;
		if(endingFired)
		{
			return;
		}
		
		//open elevator door
		iTween.MoveBy(elevatorDoor,iTween.Hash("x",8.0f,"time", 4.5f,"easetype","EaseOutQuad","oncomplete","ElevatorDoorOpen","oncompletetarget",this.gameObject ) );
			
		endingFired = true;
		// The ending view follows 0.5 seconds later, while the door is still partway through its
		// 4.5-second slide.
		Invoke("SwitchToEndCam",0.5f);
	}
	
	public void SwitchToEndCam()
	{
		GameManager.instance.SwitchCam(room2Ending);
		doorCallout.SetActive(false);
		Camera.main.animation.Play();
		
		// The ending UI appears 0.75 seconds after the camera switch, which is 1.25 seconds after
		// the button release.
		Invoke("ShowEnding",0.75f);
	}
	
	public void ShowEnding()
	{
		MyCamera myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		myCamera.flashUI.DisplayLevelEnding();
		 
		// Fades all sound over one second before starting the end music, then records level
		// progress and refreshes the progress UI.
		AudioController.StopAll(1.0f);
		AudioController.PlayMusic("LevelEndLoop");
		GameManager.instance.gameState = "menu";
		GameManager.instance.WriteLevelData(3,2);
		GameManager.instance.WriteLevelData(4,1);
		GameManager.instance.UpdateUIProgress();
		
		//fire achievement for android
		if(Application.platform == RuntimePlatform.Android)
		{
			GameInitializer.instance.FireAchievement("Burning Down the House!");
		}
	}
	
	public void ElevatorDoorOpen()
	{
		
	}
	
	public void TemplateToWall()
	{
		MyCamera myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		
		if(room2InspectTemplate.topCut && room2InspectTemplate.bottomCut)	//only add to wall if holes are cut
		{
			AudioController.Play("TemplateToWall");
			templateOnWall.SetActive(true);
			templateAddedToWall = true;
			myCamera.flashUI.RemoveItem("template");
		}
		else
		{
			// The template goes back to the inventory instead of being used.
			myCamera.flashUI.ReturnInventoryItem();
			CalloutManager.instance.ShowCallout("I cant do that. Yet...");
		}
	}
	
	public void SprayPaint()
	{
		MyCamera myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		
		// Spray paint used before the template is on the wall is returned to the inventory.
		if(!templateAddedToWall)
		{
			myCamera.flashUI.ReturnInventoryItem();
			return;
		}
		
		AudioController.Play("SprayPaint");
		topButton.SetActive(true);
		bottomButton.SetActive(true);
		myCamera.flashUI.RemoveItem("spraycan");
		
		templateOnWall.animation.Play();
		
		templateHitspot.SetActive(false);
	}
	
	public void ClickControls()
	{
		// Shows the message only before the template is placed.
		if(templateAddedToWall)
		{
			return;
		}
		
		CalloutManager.instance.ShowCallout("The elevator controls are missing!");
	}

	public override void MouseDown(){
		GameManager.instance.SwitchCam(this);
	}
		
	public override void EnterCam(){
		
	}

	public override void ExitCam(){
		
	}

}
