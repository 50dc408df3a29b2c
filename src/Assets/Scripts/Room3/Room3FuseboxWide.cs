/*
 * Handles the fuse box seen from a distance. The door can be clicked until it is opened, and then
 * the top and bottom hit targets take its place. EnterCam chooses between these two states based
 * on doorOpen, and ExitCam disables all three colliders.
 */
using UnityEngine;

public class Room3FuseboxWide : CamManager
{
	public GameObject boxDoor;
	public bool doorOpen;
	public GameObject topHitTarget;
	public GameObject bottomHitTarget;
	
	void Start()
	{
		boxDoor.collider.enabled = false;
		doorOpen = false;
		topHitTarget.collider.enabled = false;
		bottomHitTarget.collider.enabled = false;
	}

	void Update()
	{

	}
	
	public void OpenFuseDoor()
	{
		AudioController.Play("OpenFuseDoor");
		boxDoor.collider.enabled = false;
		doorOpen = true;
		topHitTarget.collider.enabled = true;
		bottomHitTarget.collider.enabled = true;
		// -0.33 of a turn swings the door open by about 119 degrees.
		iTween.RotateBy(boxDoor, iTween.Hash("y", -0.33f, "time", 1.2f, "easetype", "EaseOutQuad"));
	}

	public override void MouseDown()
	{
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam()
	{
		if (doorOpen)
		{
			topHitTarget.collider.enabled = true;
			bottomHitTarget.collider.enabled = true;
		}
		else
		{
			boxDoor.collider.enabled = true;
		}
	}
	
	public override void ExitCam()
	{
		boxDoor.collider.enabled = false;
		topHitTarget.collider.enabled = false;
		bottomHitTarget.collider.enabled = false;
	}
}
