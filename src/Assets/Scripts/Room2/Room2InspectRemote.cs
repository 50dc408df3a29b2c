/*
 * Drives the inspected TV remote. Each button dips and rises through a chained pair of iTween
 * moves, and once a battery is in, digit presses are appended to a running combo string. When the
 * inspect view closes, the last two digits become a channel for Room2Television. buttonAnimating
 * blocks presses until RemoteButtonComplete runs, and currentButton carries the pressed object
 * from ButtonPress to ReleaseRemoteButton.
 */
using UnityEngine;

public class Room2InspectRemote : InspectItemManager
{
    public Room2Television room2Television;
    public System.Collections.Generic.List<GameObject> remoteButtonArray;
    public bool buttonAnimating;
    public bool batteryInserted;
    public GameObject currentButton;
    public GameObject battery;
    public string comboString;
    public int buttonPressNum;

    void Start()
    {
        buttonAnimating = false;
        batteryInserted = false;
        // Seeded with two digits so EndInspect always has at least two characters to read; with no
        // presses the television gets channel 3, 1.
        comboString = "31";
        buttonPressNum = 0;
    }

    void Update()
    {
    }

    public void InsertBattery()
    {
        // Takes the battery out of the inventory UI and shows the fitted battery on the model; the
        // same inspect index 18 goes to both the UI highlight and GameManager.
        MyCamera current = FindObjectOfType(typeof(MyCamera)) as MyCamera;
        current.flashUI.RemoveItem("battery");

        AudioController.Play("InsertBattery");
        battery.SetActive(true);
        batteryInserted = true;

        //highlight remote
        current.flashUI.SetInspectHighlight(18);
        GameManager.instance.InspectObject(18);
    }

    public void ButtonPress(string buttonID, GameObject button)
    {
        if (buttonAnimating)
        {
            return;
        }

        // The press animation and sound run even without a battery, so the button still moves
        // before the callout returns.
        currentButton = button;
        iTween.MoveBy(currentButton, iTween.Hash(
            "y", -0.1f, "time", 0.1f, "easetype", "Linear", "oncomplete", "ReleaseRemoteButton", "oncompletetarget", gameObject));
        AudioController.Play("RemoteButton");
        buttonAnimating = true;

        if (!batteryInserted)
        {
            CalloutManager.instance.ShowCallout("The remote doesn't appear to be working...");
            return;
        }

        if (buttonID == "power")
        {
            //do nothing
        }
        else if (buttonID == "alt")
        {
            //do nothing
        }
        else
        {
            // Every other ID is appended; for example pressing 7 then 5 turns 31 into 3175, and
            // EndInspect later reads 7 and 5.
            comboString = comboString + buttonID;
            if (room2Television.tvOn)
            {
                // Counts digit presses only while the television is on, playing the channel change
                // sound on every second press and then resetting the count.
                buttonPressNum++;
                if (buttonPressNum == 2)
                {
                    AudioController.Play("ChannelChange");
                    buttonPressNum = 0;
                }
            }
        }
    }

    public void ReleaseRemoteButton()
    {
        iTween.MoveBy(currentButton, iTween.Hash(
        "y", 0.1f, "time", 0.1f, "easetype", "Linear", "oncomplete", "RemoteButtonComplete", "oncompletetarget", gameObject));
    }

    public void RemoteButtonComplete()
    {
        buttonAnimating = false;
    }

    /**** InspectItemManager Overrides ****/

    public override void StartInspect()
    {

    }

    public override void EndInspect()
    {
        //verify channel
        string channel = comboString.Substring(comboString.Length - 2, 2);
        int first = int.Parse(channel.Substring(0, 1));
        int second = int.Parse(channel.Substring(1, 1));
        room2Television.SetChannel(first,second);
    }

    /**** End Overrides ****/

    public void OnMouseDown()
    {

    }

    void OnMouseEnter()
    {
        GameManager.instance.SwapCursor("interact");
    }

    void OnMouseExit()
    {
        GameManager.instance.SwapCursor("pointer");
    }

}
