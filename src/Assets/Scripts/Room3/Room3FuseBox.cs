/*
 * Runs the fuse box switch. Each throw rotates the switch down and back with two chained tweens,
 * and switchMoving blocks a new throw until the second tween finishes. On the return leg, if
 * Room3FuseManager reports the fuses set correctly and the stairs aren't lit yet, it turns on the
 * stair light and clue and stops further fuse input.
 */
using UnityEngine;

public class Room3FuseBox : CamManager
{
	public Room3FuseManager room3FuseManager;
	public GameObject insertFuseTarget;
	public bool fuseUp;
	public bool switchMoving;
	public Light stairTopLight;
	public GameObject stairTopClue;
	public bool stairsLit;
	public GameObject fuseSwitch;

	void Start()
	{
		insertFuseTarget.collider.enabled = false;
		fuseUp = true;
		switchMoving = false;
		stairTopLight.enabled = false;
		stairTopClue.SetActive(false);
		stairsLit = false;
	}

	void Update()
	{

	}
	
	public void ThrowSwitch()
	{
		if (switchMoving) return;

		AudioController.Play("FuseSwitch");
		iTween.RotateBy(fuseSwitch, iTween.Hash("x", -0.09f, "time", 0.2f, "easetype", "linear", "oncomplete", "SwitchReturn", "oncompletetarget", gameObject));
		switchMoving = true;
	}
	
	public void SwitchReturn()
	{
		iTween.RotateBy(fuseSwitch, iTween.Hash("x", 0.09f, "time", 0.2f, "easetype", "linear", "oncomplete", "SwitchThrownComplete", "oncompletetarget", gameObject));
		// stairsLit makes this a one-time effect; later throws only animate the switch.
		if (!stairsLit && room3FuseManager.fusesSetCorrectly)
		{
			AudioController.Play("LightsOn");
			stairTopLight.enabled = true;
			stairTopClue.SetActive(true);
			room3FuseManager.allowInput = false;
			stairsLit = true;
		}
	}
	
	public void SwitchThrownComplete()
	{
		switchMoving = false;
	}
	
	public override void MouseDown()
	{
		GameManager.instance.SwitchCam(this);
	}

	public override void EnterCam()
	{
		insertFuseTarget.collider.enabled = true;
	}

	public override void ExitCam()
	{
		insertFuseTarget.collider.enabled = false;
	}
}
