using UnityEngine;

public class ClickPhoneReceiver : MonoBehaviour {
	
	public Room4Phone room4Phone;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// The receiver and the keypad buttons route to the same Room4Phone.
		room4Phone.ClickPhoneReceiver();
	}
}
