/*
 * Camera view of the radiator with a steam valve and a cane. Turning the valve toggles the steam
 * particles and a looping steam sound. When the valve tween ends, TurnValveComplete tells
 * Room2Thermostat, which adds or removes heat. The steam loop fades up on entering this camera and
 * down on leaving, through iTween.ValueTo callbacks into UpdateFade.
 */
using UnityEngine;

public class Room2Radiator : CamManager
{
    public AudioObject steamLoop;
    public Room2Thermostat room2Thermostat;
    public float startVolume;
	public GameObject cane;
	public GameObject valve;
	public ParticleSystem steam;
	public bool steamOn;
	public bool caneTaken;
	public bool valveAnimating;
	
	// Use this for initialization
	void Start()
    {
		caneTaken = false;
        cane.collider.enabled = false;
        valve.collider.enabled = false;
		steamOn = false;
		valveAnimating = false;
	}
	
	// Update is called once per frame
	void Update()
    {
		
	}
	
	public void TurnValve()
    {
        if (valveAnimating)
        {
            return;
        }

        if (!steamOn)
        {
            iTween.RotateBy(valve, iTween.Hash(
            "y", 0.65f, "time", 0.8f, "easetype", "linear", "oncomplete", "TurnValveComplete", "oncompletetarget", gameObject));
            steamOn = true;
            steam.Play();
            // Keeps the playing loop so it can be stopped and faded later, and records its volume
            // as the level to restore.
            steamLoop = AudioController.Play("SteamLoop");
            startVolume = steamLoop.volume;
        }
        else
        {
            iTween.RotateBy(valve, iTween.Hash(
                "y", -0.65f, "time", 0.8f, "easetype", "linear", "oncomplete", "TurnValveComplete", "oncompletetarget", gameObject));
            steamOn = false;
            steam.Stop();
            steamLoop.Stop();
        }
        valveAnimating = true;
        AudioController.Play("TurnValve");
    }

    public void TurnValveComplete()
    {
        // The thermostat change waits for the valve rotation to end, and each turn pushes +120 or
        // -120 depending on whether steam is now on or off.
        room2Thermostat.RadiatorSmoke(steamOn);
        valveAnimating = false;
    }

    public void TakeCane()
    {
        MyCamera current = FindObjectOfType(typeof(MyCamera)) as MyCamera;
        if(!current.flashUI.VerifyInventoryRoom())
        {
            return;
        }
        AudioController.Play("TakeCane");
        current.flashUI.GetItem("cane");
        GameManager.instance.SwapCursor("pointer", true);
        cane.SetActive(false);
        caneTaken = true;
    }

    /**** CamManager Overrides ****/

    public override void MouseDown()
    {
        GameManager.instance.SwitchCam(this);
    }

    public override void EnterCam()
    {
        if (steamOn)
        {
            FadeTo(startVolume);
        }

        if (!caneTaken)
        {
            cane.collider.enabled = true;
        }
        valve.collider.enabled = true;
    }

    public override void ExitCam()
    {
        // Tests only that a loop was ever started, not that steam is still on.
        if (steamLoop)
        {
            FadeTo(0.2f);
        }
        
        cane.collider.enabled = false;
        valve.collider.enabled = false;
    }

    public void FadeTo(float target)
    {
        // ValueTo on this object calls UpdateFade each frame with the interpolated volume over 0.8
        // seconds.
        iTween.ValueTo(gameObject, iTween.Hash("from", steamLoop.volume, "to", target, "time", 0.8f, "onupdate", "UpdateFade"));
    }

    public void UpdateFade(float target)
    {
        //adjust current volume of current sound "steamLoop" to target
        steamLoop.volume = target;
    }

    /**** End overrides ****/
}
