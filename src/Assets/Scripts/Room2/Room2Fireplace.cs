/*
 * Manages the fireplace. LightFire starts the flames and a looping sound, triggers door smoke and
 * a temperature push on the thermostat, and uses up the matchbook. The loop fades to 0.1 when
 * leaving this view and back to its starting volume on return. A loose brick falls on the first
 * click and can be taken on a later click, once EnableTakeBrick clears the animation flag.
 */
using UnityEngine;

public class Room2Fireplace : CamManager
{
	
	public Room2Thermostat room2Thermostat;
	
	public AudioObject exteriorSFX;
	/// <summary>
	/// The loop's volume when the fire was lit; EnterCam fades back to it.
	/// </summary>
	public float startVolume;
	
	public GameObject fireplaceBrick;
	public GameObject fireplaceCalloutTarget;
	
	public bool brickAnimating;
	public bool fireplaceLit;
	public bool brickFallen;
	public bool brickTaken;
	
	public ParticleSystem fireplaceFireA;
	public ParticleSystem fireplaceFireB;
	
	public Light fireplaceLight;
	
	// Use this for initialization
	void Start ()
	{
		fireplaceLit = false;
		brickFallen = false;
		brickAnimating = false;
		brickTaken = false;
		
		fireplaceCalloutTarget.collider.enabled = false;
		
		fireplaceFireA.Stop();
		fireplaceFireB.Stop();

		fireplaceBrick.collider.enabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void LightFire()
	{
		AudioController.Play("StartFireplace");
		exteriorSFX = AudioController.Play("FireplaceLoop");
		fireplaceLit = true;
		
		startVolume = exteriorSFX.volume;
		
		fireplaceCalloutTarget.collider.enabled = true;
		
		fireplaceFireA.Play();
		fireplaceFireB.Play();
		
		room2Thermostat.DoorSmoke();
		
		room2Thermostat.PushTemp(200);
		
		MyCamera myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		myCamera.flashUI.RemoveItem("matchbook");
	}
	
	public void DropBrick()
	{
		// Clicks during the fall, or after the brick is taken, are ignored.
		if(brickAnimating || brickTaken)
		{
			return;
		}
		
		if(!brickFallen)
		{
			fireplaceBrick.animation.Play();
			AudioController.Play("FireplaceBrick");
			brickAnimating = true;
			brickFallen = true;
		}
		else
		{
			print("brick taken");
			MyCamera myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
			// With a full inventory the brick stays and brickTaken stays false, so a later click
			// can retry.
			if(!myCamera.flashUI.VerifyInventoryRoom())
			{
				return;
			}
			myCamera.flashUI.GetItem("brick");
			AudioController.Play("TakeBrick");
			fireplaceBrick.SetActive(false);
			
			brickTaken = true;
			
		}
	}
	
	public void EnableTakeBrick()
	{
		brickAnimating = false;
	}
	
	
	public override void MouseDown(){
		GameManager.instance.SwitchCam(this);
	}
		
	public override void EnterCam(){
		// Only a lit fire restores the volume, since startVolume is set in LightFire.
		if(fireplaceLit)
		{
			FadeTo(startVolume);
			fireplaceCalloutTarget.collider.enabled = true;
		}
		
		fireplaceBrick.collider.enabled = true;
	}
	
	public override void ExitCam()
	{
		// Skips the fade when the fire was never lit and no loop exists.
		if(exteriorSFX)
		{
			FadeTo(0.1f);
		}
		
		fireplaceCalloutTarget.collider.enabled = false;
		fireplaceBrick.collider.enabled = false;
	}
	
	public void FadeTo(float target)
	{
		// Tweens from the current volume to the target over 0.8 seconds, for example from 0.1 back
		// up to startVolume on return; UpdateFade applies each value.
		iTween.ValueTo(this.gameObject, iTween.Hash("from",exteriorSFX.volume,"to",target,"time",0.8f,"onupdate","UpdateFade"));
	}
	
	public void UpdateFade(float target)
	{
		exteriorSFX.volume = target;
	}
}
