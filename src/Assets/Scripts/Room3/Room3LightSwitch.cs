using UnityEngine;

/*
Class Name: Room3LightSwitch
Description: Handles the light switch camera
*/
public class Room3LightSwitch : CamManager {
	
	public GameObject wallSwitch;
	public bool switchMoving;
	public bool switchPosition;
	
	//Grid fuse thing
	public LightMapManager lightMapManager;
	public Room3FuseManager room3FuseManager;
	
	void Start () {
		switchMoving = false;
		// The switch is only clickable while this camera is active. EnterCam and ExitCam toggle
		// the collider.
		wallSwitch.collider.enabled = false;
	}
	
	void Update () {
		
	}
	
	//////////////////////////
	//Methods
	//////////////////////////
	public void FlipSwitch() {
		//Don't spam
		if(switchMoving) {
			return;	
		}
		AudioController.Play("LightSwitch");
		//Turn on the lights
		if(!switchPosition) {
			iTween.RotateBy(wallSwitch, iTween.Hash("x", -0.08f, "time", 0.15f, "easetype", "linear", "oncomplete", "SwitchMoveComplete", "oncompletetarget", gameObject));
			switchPosition = true;
			//Check if switched on - Show Lightmap
			if(room3FuseManager.fusesSetCorrectly) {
				lightMapManager.LightmapSwap(true);
			}
		}
		else {
			iTween.RotateBy(wallSwitch, iTween.Hash("x", 0.08f, "time", 0.15f, "easetype", "linear", "oncomplete", "SwitchMoveComplete", "oncompletetarget", gameObject));
			switchPosition = false;
			//Check if switched off (From previous onstate) - Show Actualmap
			if(room3FuseManager.fusesSetCorrectly) {
				lightMapManager.LightmapSwap(false);
			}
		}
		// Cleared only by SwitchMoveComplete, the tween's oncomplete callback. Until then, further
		// FlipSwitch calls return early.
		switchMoving = true;
	}
	
	//Animate complete callback
	public void SwitchMoveComplete() {
		// switchPosition has already been flipped by the time this runs, so true means the switch
		// was just turned on.
		if(!room3FuseManager.fusesSetCorrectly && switchPosition) {
			CalloutManager.instance.ShowCallout("Nothing happens.");	
		}
		switchMoving = false;
	}
	
	//Override functions
	//Mouse down
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	//Callbacks
	public override void EnterCam() {
		wallSwitch.collider.enabled = true;	
	}
	
	public override void ExitCam() {
		wallSwitch.collider.enabled = false;	
	}
}
