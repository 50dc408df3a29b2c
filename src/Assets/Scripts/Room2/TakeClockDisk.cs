/*
 * Forwards a click on the disk to Room2Clock.TakeClockDisk.
 */
using UnityEngine;

public class TakeClockDisk : MonoBehaviour {
	public Room2Clock room2Clock;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void MouseDown() {
		room2Clock.TakeClockDisk();
	}
}
