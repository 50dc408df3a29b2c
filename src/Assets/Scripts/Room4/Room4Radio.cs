/*
 * Starts the music quietly at 0.15, fades it to startVolume when this view is entered, and fades
 * it back to 0.15 on exit, each over 0.8 s.
 */
using UnityEngine;

public class Room4Radio : CamManager {
	
	public AudioObject radioSFX;
	public float startVolume;
	public GameObject radioBody;

	void Start()
	{
		radioSFX = AudioController.Play("ElevatorMusic");
		startVolume = 0.8f;
		radioSFX.volume = 0.15f;
		radioBody.collider.enabled = false;
		
	}
	
	void Update()
	{
	
	}

	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		FadeTo(startVolume);
		radioBody.collider.enabled = true;
	}
	
	public override void ExitCam () {
		FadeTo(0.15f);
		radioBody.collider.enabled = false;
	}
	
	public void FadeTo(float target)
	{
		// Starting from the current volume lets an interrupted fade continue from where it
		// stopped.
		iTween.ValueTo(gameObject, iTween.Hash("from", radioSFX.volume, "to", target, "time", 0.8f, "onupdate", "UpdateFade"));
	}
	
	public void UpdateFade(float target)
	{
		radioSFX.volume = target;
	}
	
}
