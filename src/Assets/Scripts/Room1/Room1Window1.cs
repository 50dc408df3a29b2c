/*
 * Camera view of a window: entering fades in the window ambience and enables the callout target,
 * leaving reverses both, and ShowWindowCallout shows a fixed line through CalloutManager.
 */
using UnityEngine;

public class Room1Window1 : CamManager {
	
	public WindowAudioManager windowAudioManager;
	public AudioObject exteriorSFX;
	public GameObject calloutTarget;
	public float startVolume;
	
	void Start () {
		calloutTarget.collider.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void ShowWindowCallout() {
		CalloutManager.instance.ShowCallout("The landscape of Hell looms below me.");
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		windowAudioManager.FadeIn();
		calloutTarget.collider.enabled = true;
	}
	
	public override void ExitCam () {
		windowAudioManager.FadeOut();
		calloutTarget.collider.enabled = false;
	}
}
