using UnityEngine;

public class ClickBasementSwitch : MonoBehaviour {

	public Room3LightSwitch room3LightSwitch;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Click relay only; Room3LightSwitch owns the switch state and its effects.
	/// </summary>
	public void MouseDown() {
		room3LightSwitch.FlipSwitch();
	}
}
