/*
 * Close-up view of a picture: clicking it switches the camera here, and entering or leaving the
 * view changes nothing else.
 */
using UnityEngine;

public class Room5Picture1 : CamManager
{

    // Use this for initialization
    void Start ()
    {
				
    }
    void Update ()
    {
				
    }
    // My Methods
    public override void MouseDown ()
    {
        GameManager.instance.SwitchCam(this);
    }

    public override void EnterCam()
    {
				
    }
    public override void ExitCam ()
    {
        		  
				
    }
}
