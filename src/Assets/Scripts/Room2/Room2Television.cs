/*
 * Camera view of the television, which plays static, spins DVD number spinners and shows a weather
 * channel. Update spins each spinner by its velocity and fades its number by the same velocity,
 * while clicks add speed. Setting channel 7 5 through SetChannel reveals the weather grid. After
 * that, the knob steps a highlight through eight days, and each step sends Room2Thermostat the
 * difference between that day's temperature and the last one sent. The static loop's volume
 * follows camera entry and exit through FadeTo and UpdateFade.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room2Television : CamManager
{
    public Room2Thermostat room2Thermostat;
    public List<GameObject> spinnerList;
    public List<float> spinnerVelocityList;
    public List<GameObject> numObjectList;
    public GameObject weatherHighlight; //starts turned off, on day 1
    public GameObject weatherChannel; //starts turned off
    public List<int> weatherTempList;
    public int weatherDayNum;
    public int lastTempAdjustment;
    public GameObject knob;
    private bool knobTurning;
    public bool highlightMoving;
    public bool tvOn;
    public AudioObject exteriorSFX;
    public float startVolume;
    private bool inCam;
    public GameObject chanNum1;
    public GameObject chanNum2;
    public List<Texture> channelNumberList;
    public bool weatherChannelSet;

    // Use this for initialization
	void Start()
    {
        knobTurning = false;
        exteriorSFX = AudioController.Play("StaticLoops");
        // The static starts quiet at 0.2, while startVolume is the 0.5 restored whenever the
        // camera is entered.
        startVolume = 0.5f;
        exteriorSFX.volume = 0.2f;
        tvOn = true;
        weatherDayNum = 1; //default back to day 1: "1" on the video
        lastTempAdjustment = 0;
        inCam = false;
        highlightMoving = false;
        weatherChannel.renderer.enabled = false;
        weatherHighlight.renderer.enabled = false;
        for (int i = 0; i < spinnerList.Count; i++)
        {
            spinnerList[i].SetActive(false);
        }
        weatherChannelSet = false;
    }

    void Update()
    {
        for (int i = 1; i < spinnerList.Count + 1; i++)
        {
            spinnerList[i - 1].transform.Rotate(0f, spinnerVelocityList[i - 1], 0f);
            // Number alpha follows speed, e.g. velocity 10 gives 0.29, and reaches zero as the
            // spinner stops.
            numObjectList[i - 1].renderer.material.color = new Color(0, 0, 0, spinnerVelocityList[i - 1] * 0.029f);
            
            if (spinnerVelocityList[i - 1] > 0)
            {
                // Each velocity loses 0.07 per frame and is clamped at zero, so the decay rate
                // depends on frame rate.
                spinnerVelocityList[i - 1] = Mathf.Max(0f, spinnerVelocityList[i - 1] - 0.07f);
            }
            
        }
    }

    public void ClickSpinner(int spinnerNum)
    {
        // Speed is added only below 15, so it peaks just under 19, e.g. 14.5 becomes 18.5.
        if (spinnerVelocityList[spinnerNum - 1] < 15)
        {
            spinnerVelocityList[spinnerNum - 1] += 4f;
        }
        AudioController.Play("TVSpinner");
    }

    public void TurnKnob()
    {
        // The knob works only once the weather channel has been found, and not while either the
        // knob or the highlight tween is running.
        if (knobTurning || highlightMoving || !weatherChannelSet)
        {
            return;
        }
        AudioController.Play("TVDial");
        //game logic stuff
        iTween.RotateBy(knob, iTween.Hash("z", 0.125, "time", 0.2f, "easetype", "linear", "oncomplete", "TurnKnobComplete", "oncompletetarget", gameObject));
        highlightMoving = true;
        knobTurning = true;
        weatherDayNum++;
        // Days run from 1 to 8. Stepping past 8 wraps to 1 and moves the highlight back by 2.436,
        // which is seven steps of 0.348, returning it to day 1's position.
        if (weatherDayNum == 9)
        {
            weatherDayNum = 1;
            iTween.MoveBy(weatherHighlight, iTween.Hash(
                "x", 2.436, "time", 0.5f, "easetype", "linear", "oncomplete", "HighlightMoveComplete", "oncompletetarget", gameObject));
        }
        else
        {
            iTween.MoveBy(weatherHighlight, iTween.Hash(
            "x", -0.348, "time", 0.24f, "easetype", "linear", "oncomplete", "HighlightMoveComplete", "oncompletetarget", gameObject));
        }

        if (weatherChannelSet)
        {
            UpdateThermoTemp();
        }
    }

    public void HighlightMoveComplete()
    {
        highlightMoving = false;
    }

    public void ShowDVDContent()
    {
        for (int i = 0; i < spinnerList.Count; i++)
        {
            spinnerList[i].SetActive(true);
        }
        for (int j = 0; j < numObjectList.Count; j++)
        {
            numObjectList[j].SetActive(true);
        }
    }

    public void UpdateThermoTemp()
    {
        // weatherTempList needs one entry per day, eight in all. Only the change is pushed: a
        // first day of 40 pushes 40, and moving to a day of 55 pushes 15, so the thermostat's
        // total always holds exactly the current day's value.
        int correctTemp = weatherTempList[weatherDayNum - 1];
        int temperatureChange = correctTemp - lastTempAdjustment;
        lastTempAdjustment = correctTemp;
        room2Thermostat.PushTemp(temperatureChange);
    }

    public void TurnKnobComplete()
    {
        knobTurning = false;
    }

    public void TelevisionOn()
    {
        AudioController.Play("StartTelevision");
        exteriorSFX = AudioController.Play("StaticLoops");
        exteriorSFX.volume = 0.5f;
        tvOn = true;
    }

    public void TelevisionOff()
    {
        exteriorSFX.Stop();
        tvOn = false;
    }

    public void SetChannel(int num1, int num2) //num1 and num2 are individual digits
    {
        // channelNumberList is indexed by each digit, so it needs textures for 0 to 9.
        chanNum1.renderer.material.SetTexture("_MainTex", channelNumberList[num1]);
        chanNum2.renderer.material.SetTexture("_MainTex", channelNumberList[num2]);
        // The weather channel is set up only once; the first day's temperature is then pushed in
        // full because lastTempAdjustment is still 0.
        if (num1 == 7 && num2 == 5 && !weatherChannelSet)
        {
            ShowWeatherChannel();
            weatherChannelSet = true;
            UpdateThermoTemp();
        }
    }

    public void ShowWeatherChannel()
    {
        weatherChannel.renderer.enabled = true;
        weatherHighlight.renderer.enabled = true;
        for (int i = 0; i < spinnerList.Count; i++)
        {
            spinnerList[i].SetActive(false);
        }
    }

    public void ChangeChannelStatic()
    {
        // When the TV is off, TelevisionOff has already stopped exteriorSFX, so only the new loop
        // is started.
        if (tvOn)
        {
            exteriorSFX.Stop();
        }
        exteriorSFX = AudioController.Play("StaticLoops");
        if (inCam)
        {
            exteriorSFX.volume = 0.5f;
        }
        else
        {
            exteriorSFX.volume = 0.25f;
        }
    }

    /**** CamManager Overrides ****/

    public override void MouseDown()
    {
		GameManager.instance.SwitchCam(this);
	}

    public override void EnterCam()
    {
        // Once the weather channel is found, the remote is removed from the inventory on each
        // visit.
        if (weatherChannelSet)
        {
            MyCamera current = FindObjectOfType(typeof(MyCamera)) as MyCamera;
            current.flashUI.RemoveItem("remote");
        }
        if (tvOn)
        {
            FadeTo(startVolume);
        }

        inCam = true;
    }

    public override void ExitCam()
    {
        if (tvOn)
        {
            FadeTo(0.23f);
        }
        inCam = false;
    }

    public void FadeTo(float target)
    {
        // Fades from the current volume over 0.8 seconds through UpdateFade; ExitCam fades to 0.23
        // while the TV is on.
        iTween.ValueTo(gameObject, iTween.Hash("from", exteriorSFX.volume, "to", target, "time", 0.8f, "onupdate", "UpdateFade"));
    }

    public void UpdateFade(float target)
    {
        //adjust current volume of current sound "exteriorSFX" to target
        exteriorSFX.volume = target;
    }

    /**** End overrides ****/
}
