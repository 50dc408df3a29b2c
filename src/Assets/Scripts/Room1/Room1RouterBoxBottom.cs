/*
 * Camera view of the box's lower compartment: the wrench is clickable only while this view is
 * active, and PickUpWrench adds it to inventory and hides it, doing nothing if there is no room.
 */
using UnityEngine;

public class Room1RouterBoxBottom : CamManager {
	
	public GameObject wrench;
	
	public bool wrenchTaken;
	
	void Start () {
		wrench.collider.enabled = false;
		wrenchTaken = false;	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void PickUpWrench() {
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if(!cam.flashUI.VerifyInventoryRoom()) {
			return;
		}
		AudioController.Play("TakeWrench");
		cam.flashUI.GetItem("wrench");
		wrench.SetActive(false);
		wrenchTaken = true;
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam() {
		wrench.collider.enabled = true;
	}
	
	public override void ExitCam() {
		wrench.collider.enabled = false;
	}
}
