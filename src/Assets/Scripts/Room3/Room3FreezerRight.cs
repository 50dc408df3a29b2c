/*
 * Controls the freezer: sliding it on its base, opening and closing its lid, breaking the ice and
 * taking out the puzzle box. Flags keep motions from overlapping. freezerMoving and
 * freezerLidMoving are set when a tween starts and cleared in its iTween oncomplete callback, and
 * MoveFreezer refuses to start while either is set. Sliding also turns the floor, coffin lock,
 * mess and lock view targets on or off, so this class shares state with those views. freezerLocked
 * starts true and is cleared by Room3FreezerLock.ReleaseLatch.
 */
using UnityEngine;

public class Room3FreezerRight : CamManager
{
	public Room3Wheel room3Wheel;
	public Room3CoffinLock room3CoffinLock;
	public GameObject freezerLid;
	public bool freezerLidMoving;
	public bool freezerOpen;
	public ParticleSystem freezerSteam;
	public bool freezerMoving;
	public bool freezerIn;
	public GameObject freezerBase;
	public Room3Floor room3Floor;
	public Room3FreezerMess room3FreezerMess;
	public bool freezerLocked;
	public GameObject boxClickTarget;
	public bool iceRemoved;
	public bool boxRemoved;
	public GameObject freezerPushTarget;
	public Room3FreezerLock room3FreezerLock;
	public GameObject ice;
	public GameObject boxInFreezer;
	public Room3PaintCan room3PaintCan;
	public ParticleSystem iceDust;
		
	void Start()
	{
		camTarget.SetActive(false);
		freezerLidMoving = false;
		freezerOpen = false;
		freezerMoving = false;
		freezerIn = false;
		freezerLocked = true;
		boxClickTarget.collider.enabled = false;
		iceRemoved = false;
		boxRemoved = false;
	}

	void Update()
	{

	}
	
	public void ClickBox()
	{
		// The box can't be taken until BreakIce has set iceRemoved.
		if (!iceRemoved)
		{
			CalloutManager.instance.ShowCallout("The box is frozen within the freezer.");
		}
		else
		{
			MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
			if (!camera.flashUI.VerifyInventoryRoom()) return;
			camera.flashUI.GetItem("puzzlebox");
			boxInFreezer.SetActive(false);
			boxClickTarget.SetActive(false);
			AudioController.Play("RemovePuzzleBox");
			boxRemoved = true;
			camTarget.SetActive(false);
		}
	}
	
	public void BreakIce()
	{
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		AudioController.Play("BreakIce");
		ice.SetActive(false);
		iceRemoved = true;
		iceDust.Play();
		// The tool goes back to the inventory unless the paint can lid is already off, in which
		// case the screwdriver item is removed instead.
		if (room3PaintCan.lidRemoved)
		{
			camera.flashUI.RemoveItem("screwdriver");
		}
		else
		{
			camera.flashUI.ReturnInventoryItem();
		}
	}
	
	public void MoveFreezer()
	{
		// A slide is refused while the freezer or its lid is still tweening, before the wheel is
		// attached, while GameManager's camManagersList is non-empty, or while the skeleton hand
		// is raised.
		if (freezerMoving || freezerLidMoving) return;
		if (!room3Wheel.wheelAdded) return;
		if (GameManager.instance.camManagersList.Count != 0) return;
		if (room3CoffinLock.skeletonHandRaised) return;
		AudioController.Play("MoveFreezer");
		if (!freezerIn)
		{
			// Sliding in moves the base +6 on z over 3 s. An open lid is closed; CloseFreezerLid
			// returns early while the lid is moving, but the first guard has already ruled that
			// out.
			iTween.MoveBy(freezerBase, iTween.Hash("z", 6.0f, "time", 3.0f, "easetype", "Linear", "oncomplete", "FreezerMoveComplete", "oncompletetarget", gameObject));	
			freezerIn = true;
			if (freezerOpen) CloseFreezerLid();
			room3FreezerMess.camTarget.SetActive(false);
			camTarget.SetActive(false);
			room3Floor.camTarget.collider.enabled = true;
			room3CoffinLock.camTarget.collider.enabled = true;
			room3FreezerLock.camTarget.SetActive(false);
		}
		else
		{
			iTween.MoveBy(freezerBase, iTween.Hash("z", -6.0f, "time", 3.0f, "easetype", "Linear", "oncomplete", "FreezerMoveComplete", "oncompletetarget", gameObject));	
			freezerIn = false;
			room3Floor.camTarget.collider.enabled = false;
			// The lock view returns only if the freezer is still locked.
			if (freezerLocked)
			{
				room3FreezerLock.camTarget.SetActive(true);
			}
			room3CoffinLock.camTarget.collider.enabled = false;
		}
		// The mess target's collider stays off in both directions until FreezerMoveComplete turns
		// it back on after an outward slide.
		room3FreezerMess.camTarget.collider.enabled = false;
		freezerMoving = true;
	}
	
	public void FreezerMoveComplete()
	{
		freezerMoving = false;
		
		// Only the outward slide needs restoring; after sliding in, the targets set in MoveFreezer
		// stay as they are.
		if (!freezerIn)
		{
			room3FreezerMess.camTarget.SetActive(true);
			room3FreezerMess.camTarget.collider.enabled = true;
			camTarget.SetActive(true);
			room3Floor.camTarget.collider.enabled = true;
		}
	}

	public void ClickFreezerLid()
	{
		if (freezerLocked)
		{
			CalloutManager.instance.ShowCallout("I can't open it, and I don't want to.");
			return;
		}
		if (freezerMoving)
		{
			return;
		}
		if (!freezerOpen)
		{
			OpenFreezerLid();
		}
		else
		{
			CloseFreezerLid();
		}
	}
	
	public void OpenFreezerLid()
	{
		// The lid can't open while it is already moving or while the freezer is slid in.
		if (freezerLidMoving || freezerIn) return;
		
		freezerSteam.Play();
		AudioController.Play("OpenFreezer");
		room3FreezerMess.camTarget.SetActive(false);
		// 0.14 of a turn is about 50 degrees, and CloseFreezerLid rotates back by the same amount.
		iTween.RotateBy(freezerLid, iTween.Hash("x", 0.14f, "time", 1.1f, "easetype", "EaseOutQuad", "oncomplete", "FreezerLidOpened", "oncompletetarget", gameObject));
		freezerLidMoving = true;
		camTarget.SetActive(true);
	}
	
	public void CloseFreezerLid()
	{
		if (freezerLidMoving) return;
		
		AudioController.Play("CloseFreezer");
		iTween.RotateBy(freezerLid, iTween.Hash("x", -0.14f, "time", 0.7f, "easetype", "EaseOutQuad", "oncomplete", "FreezerLidClosed", "oncompletetarget", gameObject));
		room3FreezerMess.camTarget.SetActive(true);
		freezerLidMoving = true;
		camTarget.SetActive(false);
	}
	
	public void FreezerLidOpened()
	{
		freezerLidMoving = false;
		// Both callbacks toggle freezerOpen rather than assign it, so the flag stays right only
		// while every open tween is paired with a close tween.
		freezerOpen = !freezerOpen;
	}
	
	public void FreezerLidClosed()
	{
		freezerLidMoving = false;		
		freezerOpen = !freezerOpen;
	}
	
	public override void MouseDown()
	{
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam()
	{
		// The box target is re-enabled on each entry until the box has been taken.
		if (!boxRemoved)
		{
			boxClickTarget.collider.enabled = true;
		}
		freezerPushTarget.collider.enabled = false;
		freezerLid.collider.enabled = false;
	}
	
	public override void ExitCam()
	{
		boxClickTarget.collider.enabled = false;
		freezerPushTarget.collider.enabled = true;
		freezerLid.collider.enabled = true;
	}
}
