/*
 * Forwards a click on the dial to Room2Television.TurnKnob.
 */
using UnityEngine;

public class TurnTVDial : MonoBehaviour {
	public Room2Television room2Television;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void MouseDown () {
		room2Television.TurnKnob();
	}
}
