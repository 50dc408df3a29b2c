using UnityEngine;

/// <summary>
/// View of the dropped clock; Room4Clock turns its camTarget on.
/// </summary>
public class Room4ClockFloor : CamManager {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void HitFloor()
	{
		
	}
	
	
	
	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam()
	{
	 	
	}
	
	public override void ExitCam()
	{
	 	
	}
}
