/*
 * Spins a globe by a quarter turn per click (0.25 of a full rotation, 90 degrees). globeMoving
 * makes clicks do nothing until the tween's oncomplete callback clears it. The globe can be
 * clicked only while this view is active.
 */
using UnityEngine;

public class Room3Globe : CamManager
{
	public GameObject globe;
	public bool globeMoving;
	
	void Start()
	{
		globe.collider.enabled = false;
		globeMoving = false;
	}
	
	void Update()
	{
		
	}

	public override void MouseDown()
	{
		GameManager.instance.SwitchCam(this);
	}
	
	public void ClickGlobe()
	{
		if (globeMoving) return;
		AudioController.Play("SpinGlobe");
		iTween.RotateBy(globe, iTween.Hash("y", 0.25f, "time", 0.5f, "easetype", "EaseOutQuad", "oncomplete", "GlobeTurnComplete", "oncompletetarget", gameObject));
		globeMoving = true;
	}
	
	public void GlobeTurnComplete()
	{
		globeMoving = false;
	}
	
	public override void EnterCam()
	{
		globe.collider.enabled = true;
	}
	
	public override void ExitCam()
	{
		globe.collider.enabled = false;
	}
}
