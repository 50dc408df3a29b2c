/*
 * Forwards a click on the tray disk to Room2DVD.TakeClockDiskFromTray.
 */
using UnityEngine;

public class TakeClockDiskFromDVD : MonoBehaviour {
	public Room2DVD room2DVD;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void MouseDown () {
		room2DVD.TakeClockDiskFromTray();
	}
}
