/*
 * Toggles the disposal wall switch with a short rotate tween and gives a callout for the sink.
 * Both hit targets are clickable only between EnterCam and ExitCam. switchMoving blocks clicks
 * until SwitchMoveComplete runs.
 */
using UnityEngine;

public class Room4Sink : CamManager {
	
	public GameObject wallSwitch;
	public GameObject switchHitTarget;
	public GameObject sinkCalloutTarget;
	public bool switchPosition;
	public bool switchMoving;
	

	void Start()
	{
		switchPosition = false;
		switchMoving = false;
		switchHitTarget.collider.enabled = false;
	}
	
	void Update()
	{
	
	}
	
	public void ClickSink()
	{
		CalloutManager.instance.ShowCallout("There's just a bunch of dirty dishes.");
	}
	
	public void ClickSwitch()
	{
		if (switchMoving) {
			return;
		}
		AudioController.Play("DisposalSwitch");
		// Turning on rotates -0.08 of a turn (about 29 degrees) around x and starts the disposal
		// sound. Turning off rotates back and plays only the switch click.
		if (!switchPosition) {
			iTween.RotateBy(wallSwitch, iTween.Hash ("x", -0.08f, "time", 0.15f, "easetype", "linear", "oncomplete", "SwitchMoveComplete", "oncompletetarget", this.gameObject));
			switchPosition = true;
			AudioController.Play("Disposal");
		}
		else {
			iTween.RotateBy(wallSwitch, iTween.Hash ("x", 0.08f, "time", 0.15f, "easetype", "linear", "oncomplete", "SwitchMoveComplete", "oncompletetarget", this.gameObject));
			switchPosition = false;
		}
		switchMoving = true;
	}
	
	public void SwitchMoveComplete()
	{
		switchMoving = false;
	}

	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		switchHitTarget.collider.enabled = true;
		sinkCalloutTarget.collider.enabled = true;
	}
	
	public override void ExitCam () {
		switchHitTarget.collider.enabled = false;
		sinkCalloutTarget.collider.enabled = false;
	}
}
