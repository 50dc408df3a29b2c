using UnityEngine;

public class ClickMicrowaveDoor : MonoBehaviour 
{
	public Room4Microwave room4Microwave;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void MouseDown()
	{
		// room4Microwave must be assigned in the Inspector, or the click throws.
		room4Microwave.ClickDoor();
	}
}
