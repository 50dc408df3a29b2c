/*
 * Camera view of the thermostat, whose three-digit display starts at 68 and adds pushes from its
 * heat slider, Room2Radiator's steam and Room2Television's weather day. Every change goes through
 * PushTemp and SetTempDigits. Reaching exactly 666 starts the alarm, the fire loop and the room
 * fire effects, and freezes the value; after that the thermostat button opens the safe in
 * Room2Painting once. The button and slider each animate through iTween callbacks guarded by their
 * own flags.
 */
using UnityEngine;

public class Room2Thermostat : CamManager
{
    public Room2Painting room2Painting;
    public AudioObject endFireLoop;
    public AudioObject roomFireLoop;
    public System.Collections.Generic.List<Texture> digitTextureList;
    public ParticleSystem roomFire1;
    public ParticleSystem roomFire2;
    public ParticleSystem roomFire3;
    public ParticleSystem roomFire4;
    public ParticleSystem roomFire5;
    public ParticleSystem ceilingSmoke1;
    public ParticleSystem ceilingSmoke2;
    public ParticleSystem doorSmoke;
    public GameObject digit1;
    public GameObject digit2;
    public GameObject digit3;
    public GameObject thermoSlider;
    public string lastTmpString;
    public bool heatOn;
    public bool sliderAnim;
    public int temperature;
    public bool tempFlashing;
    public float timer;
    public bool blinkToggle;
    public bool finalTemperatureSet;
    public GameObject thermoButton;
    public bool thermoButtonAnimating;
    public bool safeOpened;

    // Use this for initialization
    void Start()
    {
        temperature = 68;
        sliderAnim = false;
        heatOn = false;
        lastTmpString = string.Empty;
        // Draws the initial 068 before any push arrives.
        SetTempDigits();
        tempFlashing = false;
        timer = 0.2f;
        blinkToggle = true;
        thermoButtonAnimating = false;
        finalTemperatureSet = false;
        safeOpened = false;
    }
	
	// Update is called once per frame
	void Update()
    {
	}

    public void ClickThermoButton()
    {
        if (thermoButtonAnimating)
        {
            return;
        }
        AudioController.Play("ThermoButton");
        iTween.MoveBy(thermoButton, iTween.Hash(
        "y", -0.06f, "time", 0.07f, "easetype", "linear", "oncomplete", "ClickButtonReturn", "oncompletetarget", gameObject));
        thermoButtonAnimating = true;
    }

    public void ClickButtonReturn()
    {
        iTween.MoveBy(thermoButton, iTween.Hash(
        "y", 0.06f, "time", 0.07f, "easetype", "linear", "oncomplete", "ClickButtonComplete", "oncompletetarget", gameObject));
    }

    public void ClickButtonComplete()
    {
        // Only the first press after reaching 666 opens the safe; every other completed press
        // shows the callout instead.
        if (finalTemperatureSet && !safeOpened)
        {
            AudioController.Play("SafeOpen");
            room2Painting.OpenSafeDoor();
            safeOpened = true;
        }
        else
        {
            CalloutManager.instance.ShowCallout("How is this not an emergency?!?");
        }
        thermoButtonAnimating = false;
    }

    public void PushTemp(int addedTemp)
    {
        // tempFlashing is set only at 666, so after the target is reached every push is ignored
        // and the display keeps 666, even if the slider or valve is turned back.
        if (tempFlashing)
        {
            return;
        }

        // Pushes are additive: for instance, 68 plus 100 from the slider and 120 from the steam
        // gives 288, leaving 378 for the television to supply.
        temperature += addedTemp;
        SetTempDigits();
    }

    public void RadiatorSmoke(bool steamOn)
    {
        if (steamOn)
        {
            ceilingSmoke1.Play();
            PushTemp(120);
        }
        else
        {
            ceilingSmoke1.Stop();
            PushTemp(-120);
        }
    }

    public void ThermoSmoke()
    {
        if (heatOn)
        {
            ceilingSmoke2.Play();
        }
        else
        {
            ceilingSmoke2.Stop();
        }
    }

    public void DoorSmoke()
    {
        doorSmoke.Play();
    }

    public void RoomFire()
    {
        // Restarts the first fire and turns emission on for the other four before playing them.
        roomFire1.Stop();
        roomFire1.Play();
        roomFire2.enableEmission = true;
        roomFire2.Play();
        roomFire3.enableEmission = true;
        roomFire3.Play();
        roomFire4.enableEmission = true;
        roomFire4.Play();
        roomFire5.enableEmission = true;
        roomFire5.Play();
    }

    public void SetTempDigits()
    {
        string strTemp = temperature.ToString();
        if (strTemp != lastTmpString)
        {
            lastTmpString = strTemp;
        }

        // Only one zero is inserted, so the display expects two or three digits; 68 becomes 068,
        // and three-digit values pass unchanged.
        if (strTemp.Length < 3) //detect if int turns to string with missing number place containing 0
        {
            strTemp = strTemp.Insert(0, "0");
        }

        // Each character is parsed back to a digit that indexes digitTextureList, which needs
        // textures for 0 to 9.
        digit1.renderer.material.SetTexture("_MainTex", digitTextureList[int.Parse(strTemp.Substring(0, 1))]);
        digit2.renderer.material.SetTexture("_MainTex", digitTextureList[int.Parse(strTemp.Substring(1, 1))]);
        digit3.renderer.material.SetTexture("_MainTex", digitTextureList[int.Parse(strTemp.Substring(2, 1))]);
        if (strTemp == "666")
        {
            tempFlashing = true;
            AudioController.Play("KlaxonLoop");
            endFireLoop = AudioController.Play("RoomFireLoop");
            endFireLoop.FadeIn(1);
            finalTemperatureSet = true;
            RoomFire();
        }
        else
        {
            tempFlashing = false;
        }
    }

    public void SliderClick()
    {
        if (sliderAnim)
        {
            return;
        }

        if (!heatOn)
        {
            iTween.MoveBy(thermoSlider, iTween.Hash(
                "x", 0.3f, "time", 0.2f, "easetype", "linear", "oncomplete", "SlideComplete", "oncompletetarget", gameObject));
            heatOn = true;
            // Heat on adds 100 and heat off removes it, so each on and off pair of clicks nets to
            // zero.
            PushTemp(100);
        }
        else
        {
            iTween.MoveBy(thermoSlider, iTween.Hash(
                "x", -0.3f, "time", 0.2f, "easetype", "linear", "oncomplete", "SlideComplete", "oncompletetarget", gameObject));
            heatOn = false;
            PushTemp(-100);
        }
        // Ceiling smoke follows the new heatOn value.
        ThermoSmoke();
        AudioController.Play("ThermoSlide");
        sliderAnim = true;
    }

    public void SlideComplete()
    {
        sliderAnim = false;
    }

    /**** CamManager Overrides ****/

    public override void MouseDown()
    {
        GameManager.instance.SwitchCam(this);
    }

    public override void EnterCam()
    {
        
    }

    public override void ExitCam()
    {
        
    }

    /**** End overrides ****/
}
