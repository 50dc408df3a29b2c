using UnityEngine;

/// <summary>
/// Camera stop for the end view; SwitchToEndCam switches to it.
/// </summary>
public class Room2Ending : CamManager
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public override void MouseDown(){
		GameManager.instance.SwitchCam(this);
	}
		
	public override void EnterCam(){
		
	}

	public override void ExitCam(){
		
	}

}
