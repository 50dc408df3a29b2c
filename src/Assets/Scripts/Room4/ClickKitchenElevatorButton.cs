using UnityEngine;

public class ClickKitchenElevatorButton : MonoBehaviour 
{
	public int buttonNum;
	public Room4ElevatorControls room4ElevatorControls;
	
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
		// Sends its own gameObject with buttonNum, so one handler serves every button.
		room4ElevatorControls.ClickElevatorButton(buttonNum, gameObject);
	}
}
