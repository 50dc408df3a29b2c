/*
 * Opens the freezer padlock through a chain of tween and animation callbacks. InsertKey shows the
 * key, uses up the padlockkey item and calls KeyPause after 0.3 s. KeyPause turns the lock core,
 * and when that finishes the lock body drops and LockOpened plays the padlock animation.
 * ReleaseLatch swings the latch and clears Room3FreezerRight.freezerLocked, which lets the freezer
 * lid be opened.
 */
using UnityEngine;

public class Room3FreezerLock : CamManager 
{
	public Room3FreezerRight room3FreezerRight;
	public GameObject key;
	public GameObject freezerPushTarget;
	public GameObject lockCenter;
	public GameObject lockbody;
	public GameObject freezerLatch;
	public GameObject padlock;
	public bool freezerUnlocked;
	
	void Start() 
	{
		freezerUnlocked = false;
		key.SetActive(false);
	}

	void Update()
	{
		
	}
	
	public override void MouseDown()
	{
		GameManager.instance.SwitchCam(this);
	}
	
	public void InsertKey()
	{
		AudioController.Play("LockKeyInsert");
		key.SetActive(true);
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;		
		camera.flashUI.RemoveItem("padlockkey");
		Invoke("KeyPause", 0.3f);
		camTarget.SetActive(false);
		// freezerUnlocked is set at once, before any of the key-turn tweens have finished.
		freezerUnlocked = true;
	}
	
	public void KeyTurnComplete()
	{
		AudioController.Play("LockOpen");
		iTween.MoveBy(lockbody, iTween.Hash("y", -0.2, "time", 0.5f, "oncomplete", "LockOpened", "oncompletetarget", gameObject));
	}
	
	public void LockOpened()
	{
		AudioController.Play("RemovePadlock");
		padlock.animation.Play();
	}
	
	public void ReleaseLatch()
	{
		iTween.RotateBy(freezerLatch, iTween.Hash("x", -0.46, "time", 0.6f, "easetype", "EaseOutQuad"));
		room3FreezerRight.freezerLocked = false;
	}
	
	public void PadlockAnimComplete()
	{
		padlock.SetActive(false);
	}
	
	public void KeyPause()
	{
		AudioController.Play("LockTurn");
		iTween.RotateBy(lockCenter, iTween.Hash("z", -0.5, "time", 0.5f, "oncomplete", "KeyTurnComplete", "oncompletetarget", gameObject));
	}
	
	public override void EnterCam()
	{
		// The freezer's push target is off only while this close-up is active; ExitCam turns it
		// back on.
		freezerPushTarget.collider.enabled = false;
	}
	
	public override void ExitCam()
	{
		freezerPushTarget.collider.enabled = true;
	}

}
