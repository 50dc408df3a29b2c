/*
 * Camera view of a second window: entering fades in the window ambience and enables the callout
 * target, leaving reverses both, and ShowWindowCallout shows its own fixed line.
 */
using UnityEngine;

public class Room1Window2 : CamManager {
	
	public WindowAudioManager windowAudioManager;
	public AudioObject sfx;
	public GameObject calloutTarget;
	private float startVolume;
	
	void Start () {
		calloutTarget.collider.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void ShowWindowCallout() {
		CalloutManager.instance.ShowCallout("Please let me go. Just let me die.");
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
