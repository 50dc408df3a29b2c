/*
 * An office door view: EnterCam enables a callout target whose ShowCallout displays a fixed line,
 * and ExitCam disables it again.
 */
using UnityEngine;

public class Room5Door : CamManager {
	public GameObject calloutTarget;
	
	void Start () {
		calloutTarget.collider.enabled=false;
	}
	void Update () {
	}
	
	public void ShowCallout(){
		CalloutManager.instance.ShowCallout("My office... Of course I know this place.");
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam(){
		calloutTarget.collider.enabled=true;
	}
	public override void ExitCam(){
		calloutTarget.collider.enabled=false;
	}
}
