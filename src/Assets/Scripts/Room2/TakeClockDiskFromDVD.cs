using UnityEngine;

public class TakeClockDiskFroMDVD : MonoBehaviour {
	public Room2DVD room2DVD;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void MouseDown () {
		room2DVD.TakeClockDiskFromTray();
	}
}
