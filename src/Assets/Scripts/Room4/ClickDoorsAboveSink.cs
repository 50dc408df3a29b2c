using UnityEngine;

public class ClickDoorsAboveSink : MonoBehaviour {
	
	public Room4AboveSink room4AboveSink;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Only relays the click; Room4AboveSink also handles the lazy susan and spices.
	/// </summary>
	public void MouseDown()
	{
		room4AboveSink.ClickDoor();
	}
}
