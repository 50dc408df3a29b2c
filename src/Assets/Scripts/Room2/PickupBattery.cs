/*
 * Forwards a click on the battery to Room2MantleLeft.TakeBattery.
 */
using UnityEngine;

public class PickupBattery : MonoBehaviour {
	public Room2MantleLeft room2MantleLeft;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void MouseDown() {
		room2MantleLeft.TakeBattery();
	}
}
