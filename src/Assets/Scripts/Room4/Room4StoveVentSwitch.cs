/*
 * Runs the stove-hood view of the kitchen: a light switch that turns the stove light on and off,
 * and a vent switch that must first be inserted from the inventory and then toggles a looping fan
 * sound. Both switches share one switchMoving flag, so a click is ignored until iTween calls
 * SwitchComplete at the end of the 0.15 s flip. Turning the vent on while the stove top's smoke is
 * triggered stops that smoke and records smokeCleared. Entering and leaving the view fades the fan
 * loop between its starting volume and 0.25.
 */
using UnityEngine;

public class Room4StoveVentSwitch : CamManager 
{
	public Room4StoveTop room4StoveTop;
	public Room4StoveTimer room4StoveTimer;

	public Light stoveLight;

	public GameObject lightSwitch;
	public bool lightSwitchOn;
	
	/// <summary>
	/// Set while either switch is mid-rotation and cleared by SwitchComplete; it guards both
	/// ClickVentSwitch and ClickLightSwitch.
	/// </summary>
	public bool switchMoving;
	public GameObject switchTarget;
	
	public GameObject ventSwitch;
	public bool ventOn;
	public AudioObject fanLoopSFX;
	/// <summary>
	/// The fan loop's volume when it started, which EnterCam fades back up to.
	/// </summary>
	public float startVolume;
	
	public bool smokeCleared;
	public bool switchAdded;
	
	// Use this for initialization
	void Start () 
	{
		lightSwitchOn = true;
		switchMoving = false;
		ventOn = false;
		// The insertion target and the hidden vent switch stay unusable until the camera enters
		// this view and the switch is inserted.
		switchTarget.collider.enabled = false;
		ventSwitch.SetActive(false);
		
		stoveLight.enabled = true;
		smokeCleared = false;
		switchAdded = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void InsertVentSwitch( )
	{
		ventSwitch.SetActive(true);
		AudioController.Play("InsertSwitch");
		
		// Removes the "ventswitch" item from the inventory UI, then hides the target so it can't
		// be clicked again.
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		camera.flashUI.RemoveItem("ventswitch");
		
		switchTarget.SetActive(false);
		switchAdded = true;
	}
	
	public void ClickVentSwitch( )
	{
		// A click during a flip is dropped rather than queued.
		if(switchMoving)
			return;
			
		AudioController.Play("DisposalSwitch");
		
		if(ventOn)
		{
			// Turning off rotates +0.09 on y, undoing the -0.09 applied when turning on, so the
			// switch returns to its starting angle.
			iTween.RotateBy(ventSwitch, iTween.Hash("y", 0.09f, "time", 0.15f, "easetype", "linear", "oncomplete", "SwitchComplete", "oncompletetarget", gameObject));
			
			fanLoopSFX.Stop();
			
			ventOn = false;
		}
		else
		{
			iTween.RotateBy(ventSwitch, iTween.Hash("y", -0.09f, "time", 0.15f, "easetype", "linear", "oncomplete", "SwitchComplete", "oncompletetarget", gameObject));
			ventOn = true;

			// A new loop is started on every switch-on, and its volume is captured as the level to
			// restore later.
			fanLoopSFX = AudioController.Play("VentLoop");
			startVolume = fanLoopSFX.volume;
			
			// Turning the vent on is what clears the smoke; turning it off again does not restart
			// it.
			if(room4StoveTop.smokeTriggered)
			{
				room4StoveTop.stoveSmoke.enableEmission = false;
				smokeCleared = true;
			}
		}
		switchMoving = true;
	}
	
	/// <summary>
	/// Turns the vent off with the same rotation and sound stop as a click, but skips the
	/// switchMoving guard and the click sound.
	/// </summary>
	public void ForceReset()
	{
		if(ventOn)
		{
			iTween.RotateBy(ventSwitch, iTween.Hash("y", 0.09f, "time", 0.15f, "easetype", "linear", "oncomplete", "SwitchComplete", "oncompletetarget", gameObject));
			
			fanLoopSFX.Stop();
			
			ventOn = false;
		}
	}
	
	public void SwitchComplete()
	{
		switchMoving = false;
	}
	
	public void ClickLightSwitch( )
	{
		if(switchMoving)
			return;
		
		AudioController.Play("DisposalSwitch");
		
		if(lightSwitchOn)
		{
			iTween.RotateBy(lightSwitch, iTween.Hash("y", -0.09f, "time", 0.15f, "easetype", "linear", "oncomplete", "SwitchComplete", "oncompletetarget", gameObject));
			lightSwitchOn = false;
			
			stoveLight.enabled = false;
		}
		else
		{
			iTween.RotateBy(lightSwitch, iTween.Hash("y", 0.09f, "time", 0.15f, "easetype", "linear", "oncomplete", "SwitchComplete", "oncompletetarget", gameObject));
			lightSwitchOn = true;
			
			stoveLight.enabled = true;
		}
		switchMoving = true;
	}
	
	public void LightSwitchComplete()
	{
		switchMoving = false;
	}
	
	
	public override void MouseDown( )
	{
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam( )
	{
		// Colliders are enabled only while this view is active, so the switches can't be clicked
		// from other views.
		lightSwitch.collider.enabled = true;
		switchTarget.collider.enabled = true;
		
		if(ventOn)
			FadeTo(startVolume);
	}
	
	public override void ExitCam( )
	{
		switchTarget.collider.enabled = false;
		lightSwitch.collider.enabled = false;
		
		// The Unity object check skips the fade when the fan loop has never been started.
		if(fanLoopSFX)
			FadeTo(0.25f);
	}
	
	public void FadeTo( float target)
	{
		// Tweens from the current volume to target over 0.8 s, with iTween feeding each in-between
		// value to UpdateFade.
		iTween.ValueTo( gameObject, iTween.Hash( "from", fanLoopSFX.volume, "to", target, "time", 0.8f, "onupdate", "UpdateFade") );
	}
	
	/// <summary>
	/// Receives the interpolated volume on each tween step, not the final target.
	/// </summary>
	public void UpdateFade( float target )
	{
		fanLoopSFX.volume = target;
	}
}
