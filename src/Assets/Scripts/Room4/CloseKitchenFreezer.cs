using UnityEngine;

public class CloseKitchenFreezer : MonoBehaviour {
	
	public Room4Freezer room4Freezer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// Calls the same ClickDoor as OpenKitchenFreezer; one handler serves open and close.
		room4Freezer.ClickDoor();
	}
}
