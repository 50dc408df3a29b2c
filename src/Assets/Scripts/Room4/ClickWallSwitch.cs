using UnityEngine;

public class ClickWallSwitch : MonoBehaviour {
	
	public Room4Sink room4Sink;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// Same ClickSwitch call as ClickKitchenDisposal; either object gives identical behaviour.
		room4Sink.ClickSwitch();
	}
}
