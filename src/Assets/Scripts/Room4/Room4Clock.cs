/*
 * Lets the player knock a clock down, which reveals a floor copy of it and enables the floor
 * camera view.
 */
using UnityEngine;

public class Room4Clock : CamManager {

	public Room4StoveDoorRight room4StoveDoorRight;
	public GameObject clock;
	public bool clockDropped;
	public GameObject clockOnFloor;
	
	public Room4ClockFloor room4ClockFloor;
	// Use this for initialization
	void Start () {
		clock.collider.enabled = false;
		clockDropped = false;
		room4ClockFloor.camTarget.SetActive(false);
		clockOnFloor.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public override void MouseDown () {
		// The view can't be entered while the right stove door is open.
		if(room4StoveDoorRight.doorOpened)
		{
			return;
		}
		GameManager.instance.SwitchCam(this);
	}
	
	public void ClickClock()
	{
		// The clock slides -10 units along z over 0.6 seconds and ClockFallComplete then
		// deactivates it; the floor copy and the floor view appear at once.
		iTween.MoveBy(clock, iTween.Hash("z",-10f, "time", 0.6f, "easetype", "EaseOutQuad", "oncomplete", "ClockFallComplete", "oncompletetarget", gameObject));
		clockDropped = true;
		clock.collider.enabled = false;
		room4ClockFloor.camTarget.SetActive(true);
		
		clockOnFloor.SetActive(true);
		
	}
	
	public void ClockFallComplete()
	{
		clock.SetActive(false);
	}
	
	public override void EnterCam()
	{
		if(!clockDropped)
		{
			clock.collider.enabled = true;
		}
	}
	
	public override void ExitCam()
	{
	 	clock.collider.enabled = false;
	}
}
