/*
 * Relays animation event calls to the room's control panel, one forwarding method per event.
 */
using UnityEngine;

public class CrashCamAnimationListener : MonoBehaviour {

    public Room1ControlPanel room1ControlPanel;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ShowEndPlane(){
        room1ControlPanel.ShowEndPlane();
    }

    public void OpenElevatorDoors() {
        room1ControlPanel.OpenElevatorDoors();
    }

    public void FireCrashProofs() {
        room1ControlPanel.FireCrashProofs();
    }

    /// <summary>
    /// The event name differs from the panel method it calls.
    /// </summary>
    public void ReleaseCrashDebris() {
        room1ControlPanel.ReleaseDebris();
    }
}
