/*
 * Runs the cupboard above the sink as a camera view: an inventory key unlocks its doors, and once
 * they are open a lazy susan inside can be turned to bring a spice bottle within reach. InsertKey,
 * KeyPause and KeyTurnComplete run as a timed chain that ends by opening the doors through
 * ClickDoor. EnterCam and ExitCam use the bool fields to decide which colliders take clicks.
 */
using UnityEngine;

public class Room4AboveSink : CamManager {
	
	public bool doorsOpen;
	public GameObject leftDoor;
	public GameObject rightDoor;
	public GameObject keyHitTarget;
	public bool doorsUnlocked;
	public bool doorsMoving;
	public GameObject key;
	public GameObject turnPart;
	public GameObject lazySusan;
	public GameObject turnstyle;
	public bool lazySusanMoving;
	public GameObject spiceBottle;
	public bool turnstylePos;
	public bool spiceBottleTaken;
	
	// Use this for initialization
	void Start () {
		
		doorsOpen = false;
		doorsMoving = false;
		leftDoor.collider.enabled = false;
		rightDoor.collider.enabled = false;
		keyHitTarget.collider.enabled = false;
		doorsUnlocked = false;
		key.SetActive(false);
		turnstyle.collider.enabled = false;
		spiceBottle.collider.enabled = false;
		lazySusanMoving = false;
		turnstylePos = false;
		spiceBottleTaken = false;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public void TurnLazySusan()
	{
		if(lazySusanMoving)
		{
			return;	
		}
		AudioController.Play("TurnLazySusan");
		// iTween counts RotateBy amounts in full turns, so -0.5 is a half turn (180 degrees) over
		// 1.8 seconds; lazySusanMoving blocks further turns until TurnLazySusanComplete clears it.
		iTween.RotateBy(lazySusan, iTween.Hash("y", -0.5, "time", 1.8f, "easetype", "EaseInOutQuad", "oncomplete", "TurnLazySusanComplete", "oncompletetarget", gameObject));
		lazySusanMoving = true;
		// turnstylePos flips on each turn, so the bottle is clickable after the first, third,
		// fifth turn and so on, and not after the even-numbered ones.
		if(turnstylePos)
		{
			spiceBottle.collider.enabled = false;
			turnstylePos = false;
		}
		else
		{
			spiceBottle.collider.enabled = true;
			turnstylePos = true;
		}
	}
	
	public void PickUpSpices()
	{
		MyCamera myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if(!myCamera.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		AudioController.Play("PickUpSpices");
		spiceBottle.SetActive(false);
		myCamera.flashUI.GetItem("spicebottle");
		spiceBottleTaken = true;
	}
	
	public void TurnLazySusanComplete() {
		lazySusanMoving = false;
	}
	
	public void InsertKey()
	{
		// The key shows at once and KeyPause turns it 0.3 seconds later; the inventory item is
		// removed now, before the turn finishes.
		key.SetActive(true);
		AudioController.Play("RecipeBoxKey");
		Invoke("KeyPause", 0.3f);
		MyCamera myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		myCamera.flashUI.RemoveItem("cupboardkey");
		// Deactivating the keyhole target keeps the key from being inserted a second time.
		keyHitTarget.SetActive(false);
	}
	
	public void KeyPause(){
		AudioController.Play("LockTurn");
		iTween.RotateBy(key, iTween.Hash("z", -0.5, "time", 0.6f, "oncomplete", "KeyTurnComplete", "oncompletetarget", gameObject));
		iTween.RotateBy(turnPart, iTween.Hash("y", 0.5, "time", 0.6f));
	}
	
	public void KeyTurnComplete()
	{
		// The flag must be set before ClickDoor, whose unlock check would otherwise return without
		// opening the doors.
		doorsUnlocked = true;
		ClickDoor();
	}
	
	public void ClickDoor()
	{
		if(GameManager.instance.tutorialRunning)
		{
			return;
		}
		
		if(!doorsUnlocked)
		{
			return;	
		}
		
		if(doorsMoving)
		{
			return;
		}
		if(!doorsOpen)
		{
			AudioController.Play("OpenCupboard");
			// Each door turns 0.34 of a full rotation (about 122 degrees); both tweens call
			// DoorMovementComplete, so it runs twice per open or close.
			iTween.RotateBy(leftDoor, iTween.Hash("y", -0.34f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorMovementComplete", "oncompletetarget", gameObject));
			iTween.RotateBy(rightDoor, iTween.Hash("y", -0.34f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorMovementComplete", "oncompletetarget", gameObject));
			doorsOpen = true;
			camTarget.SetActive(true);
			// The bottle is clickable only if the lazy susan was left at the reachable position.
			if(turnstylePos)
			{
				spiceBottle.collider.enabled = true;
			}
			turnstyle.collider.enabled = true;
		}
		else
		{
			AudioController.Play("CloseCupboard");
			iTween.RotateBy(leftDoor, iTween.Hash("y", 0.34f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorMovementComplete", "oncompletetarget", gameObject));
			iTween.RotateBy(rightDoor, iTween.Hash("y", 0.34f, "time", 0.75f, "easetype", "EaseOutSine", "oncomplete", "DoorMovementComplete", "oncompletetarget", gameObject));
			doorsOpen = false;
			camTarget.SetActive(false);
			spiceBottle.collider.enabled = false;
			turnstyle.collider.enabled = false;
		}
		doorsMoving = true;
	}
	
	public void DoorMovementComplete()
	{
		doorsMoving = false;
		turnstyle.collider.enabled = doorsOpen;
	}
	
	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam()
	{
		leftDoor.collider.enabled = false;
		rightDoor.collider.enabled = false;
		if(!doorsUnlocked)
		{
			keyHitTarget.collider.enabled = true;
		}
		if(doorsOpen)
		{
			turnstyle.collider.enabled = true;
		}
		if(doorsOpen && turnstylePos)
		{
			spiceBottle.collider.enabled = true;
		}
	}
	
	public override void ExitCam()
	{
		// Outside this view the doors take clicks only once unlocked, and every inner part is
		// disabled.
		if(doorsUnlocked)
		{
			leftDoor.collider.enabled = true;
			rightDoor.collider.enabled = true;
		}
		
		keyHitTarget.collider.enabled = false;
		turnstyle.collider.enabled = false;
		spiceBottle.collider.enabled = false;
	}
}
