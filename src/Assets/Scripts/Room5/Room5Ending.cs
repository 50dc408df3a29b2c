/*
 * The final camera view: entering it plays the main camera's animation and tweens nextRoom up 14
 * units over 4 seconds.
 */
using UnityEngine;

public class Room5Ending : CamManager {
	
	public GameObject nextRoom;
	
	void Start () {
	}
	void Update () {
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public void MoveNextRoom(){
		iTween.MoveBy(nextRoom, iTween.Hash("y", 14f, "time", 4f, "easetype", "EaseOutQuad"));
	}
	
	public override void EnterCam(){
		
		Camera.main.animation.Play();
		MoveNextRoom();
	}
	
	public override void ExitCam(){
	}
}
