using UnityEngine;

public class PickUpPotholder : MonoBehaviour {
	
	public Room4StoveInterior room4StoveInterior;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// Potholder pickup is handled by Room4StoveInterior, shared with ClickOpenStove.
		room4StoveInterior.PickUpPotholder();
	}
}
