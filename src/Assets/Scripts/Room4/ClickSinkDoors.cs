using UnityEngine;

public class ClickSinkDoors : MonoBehaviour {
	
	public Room4BelowSink room4BelowSink;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// Room4BelowSink handles these doors and the can opener pickup too.
		room4BelowSink.ClickDoor();
	}
}
