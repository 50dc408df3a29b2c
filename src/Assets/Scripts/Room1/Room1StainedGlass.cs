/*
 * Camera view whose stained-glass callout collider is clickable only while the view is active:
 * entering enables it and leaving disables it.
 */
using UnityEngine;

public class Room1StainedGlass : CamManager {
	
	public GameObject stainedGlassCallout;
	
	void Start () {
		stainedGlassCallout.collider.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		stainedGlassCallout.collider.enabled = true;
	}
	
	public override void ExitCam () {
		stainedGlassCallout.collider.enabled = false;
	}
}
