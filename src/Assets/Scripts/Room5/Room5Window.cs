/*
 * Window close-up view whose callout target is clickable only while the camera is on this view;
 * clicking the window selects the view.
 */
using UnityEngine;

public class Room5Window : CamManager
{
				public GameObject calloutTarget;
	
				// Use this for initialization
				void Start ()
				{
						calloutTarget.collider.enabled = false;
				}

				// Update is called once per frame
				void Update ()
				{

				}
				
				
				public override void MouseDown ()
				{
								GameManager.instance.SwitchCam (this);
				}
	
				
				public override void EnterCam ()
				{
						calloutTarget.collider.enabled = true;
				}
				
				public override void ExitCam ()
				{
								calloutTarget.collider.enabled = false;
				}
}
