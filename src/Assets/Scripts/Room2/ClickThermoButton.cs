/*
 * Forwards a click on the button to Room2Thermostat.ClickThermoButton.
 */
using UnityEngine;

public class ClickThermoButton : MonoBehaviour {
	public Room2Thermostat room2Thermostat;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void MouseDown() {
		room2Thermostat.ClickThermoButton();
	}
}
