using UnityEngine;

public class ClickStoveLight : MonoBehaviour 
{
	public Room4StoveVentSwitch room4StoveVentSwitch;
	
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
		// The light switch lives on Room4StoveVentSwitch, shared with the vent switch.
		room4StoveVentSwitch.ClickLightSwitch();
	}
}
