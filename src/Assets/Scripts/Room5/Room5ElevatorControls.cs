/*
 * Runs the elevator panel that ends the level. SwipeKeyCard animates the card and removes it from
 * the inventory, and its tween callback sets keySwipped. PressButton locks the camera and pushes
 * the button down. The release callback raises it, then either opens the door, switches to the
 * ending camera and shows the ending after 0.75 s, or, with no swiped card, releases the camera
 * lock. ShowEnding displays the ending UI, changes the music, sets the game state to menu and
 * writes level progress.
 */
using UnityEngine;

public class Room5ElevatorControls : CamManager {
	
	public Room5Ending room5Ending;
	
	public GameObject button;
	public GameObject buttonPressed;
	
	public bool buttonMoving;
	
	public GameObject keyCard;
	public GameObject keySlideTarget;
	/// <summary>
	/// Set only when the swipe tween finishes, so a press during the swipe still counts as no card.
	/// </summary>
	public bool keySwipped;
	
	public GameObject elevatorDoor;
	
	public ParticleSystem fallingBills;
	
	
	void Start () {
		buttonMoving=false;
		button.collider.enabled=false;
		keySlideTarget.collider.enabled=false;
		
		keyCard.SetActive(false);
		keySwipped=false;
		
	}
	void Update () {
	}
	
	public void SwipeKeyCard(){
		AudioController.Play("SwipeKeyCard");
		keyCard.SetActive(true);
		iTween.MoveBy(keyCard, iTween.Hash("x", -0.8f, "time", 0.7f, "easetype", "EaseInQuad", "oncomplete", "CardSwipeComplete", "oncompletetarget", gameObject)); 
	
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		cam.flashUI.RemoveItem("keycard");
	}
	public void CardSwipeComplete(){
		keySwipped=true;
	}
	
	public void OpenElevatorDoor(){
		AudioController.Play("OpenElevatorDoor");	
		iTween.MoveBy(elevatorDoor, iTween.Hash("z", 9.5f, "time", 3f, "easetype", "EaseInQuad", "oncomplete", "ElevatorDoorOpened", "oncompletetarget", gameObject)); 
		fallingBills.enableEmission = true;
		fallingBills.Play();
	}
	
	
	
	
	public void PressButton(int buttonNum,GameObject clickedButton){
	
		// buttonMoving blocks new presses until ElevatorButtonComplete runs after both 0.1 s
		// tweens.
		if(buttonMoving){
			return;
		}
		
		GameManager.instance.camLock=true;
		buttonPressed=clickedButton;
		AudioController.Play("ElevatorButton");	
		iTween.MoveBy(button, iTween.Hash("y", -0.15f, "time", 0.1f, "easetype", "Linear", "oncomplete", "ElevatorButtonRelease", "oncompletetarget", gameObject)); 
		
		buttonMoving=true;
	}

	public void ElevatorButtonRelease(){
		iTween.MoveBy(buttonPressed, iTween.Hash("y", 0.15f, "time", 0.1f, "easetype", "Linear", "oncomplete", "ElevatorButtonComplete", "oncompletetarget", gameObject)); 
		
		if(keySwipped){
			OpenElevatorDoor();
			GameManager.instance.SwitchCam(room5Ending);
			
			Invoke("ShowEnding",0.75f);
			
		}else{
			// Only the path without a card releases camLock here.
			GameManager.instance.camLock=false;
		}
		
		
	}
	
	public void ShowEnding(){
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		cam.flashUI.DisplayLevelEnding();
		AudioController.StopAll(1f);
		AudioController.PlayMusic("LevelEndLoop");
		GameManager.instance.gameState="menu";
		GameManager.instance.WriteLevelData(2,2);
		GameManager.instance.WriteLevelData(3,1);
		GameManager.instance.UpdateUIProgress();
		// The achievement is fired only on Android.
		if(Application.platform == RuntimePlatform.Android){
			GameInitializer.instance.FireAchievement("A Richer Man!");
		}
		
	}
	
	
	
	public void ElevatorButtonComplete(){
		buttonMoving=false;
	}
	
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	
	
	public override void EnterCam(){
		button.collider.enabled=true;
		
		if(!keySwipped){
			keySlideTarget.collider.enabled=true;
		}
		
	}
	
	public override void ExitCam(){
		button.collider.enabled=false;
		keySlideTarget.collider.enabled=false;
	}
}
