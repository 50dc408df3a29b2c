/*
 * Guards the view at the top of the stairs. It can be entered only when Room3FuseManager reports
 * the fuses set correctly and the light switch is on; otherwise the dark-stairs callout is shown.
 */
using UnityEngine;

public class Room3StairTop : CamManager {

	public Room3LightSwitch room3LightSwitch;
	public Room3FuseManager room3FuseManager;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public override void MouseDown () {
		if(!room3FuseManager.fusesSetCorrectly || !room3LightSwitch.switchPosition)
		{
			CalloutManager.instance.ShowCallout("The lights are off above the stairs.");
			return;
		}
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		
	}
	
	public override void ExitCam () {
		
	}
}
