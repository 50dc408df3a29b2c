using UnityEngine;

/// <summary>
/// Cam with no objects of its own. Entering and leaving change nothing beyond the cam switch.
/// </summary>
public class Room5HiddenRoom : CamManager 
{

	
	// Use this for initialization
	void Start () 
	{
		
	}	// end start
	
	// Update is called once per frame
	void Update () 
	{
		
	}	// end update
    
	// check for mouse click
	public override void MouseDown() {
		
		// GameManager makes this the active cam.
		GameManager.instance.SwitchCam (this);
	}	// end mousedown
	
	// player is entering cam
	public override void EnterCam() {
			
	}	// end entercam
	
	// player is exiting cam
	public override void ExitCam() {
		
	}	// end exitcam
}
