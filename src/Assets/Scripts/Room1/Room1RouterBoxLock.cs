/*
 * Camera view of the box lock, whose key target is live only in this view; UnlockBox forwards to
 * Room1RouterBox and records the unlock so that leaving the view afterwards hides camTarget.
 */
using UnityEngine;

public class Room1RouterBoxLock : CamManager {
	
	public GameObject routerBoxKeyTarget;
	public Room1RouterBox room1RouterBox;
	public bool boxUnlocked;
	
	void Start () {
		routerBoxKeyTarget.collider.enabled = false;
		boxUnlocked = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void UnlockBox() {
		room1RouterBox.UnlockBox();
		boxUnlocked = true;
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam() {
		routerBoxKeyTarget.collider.enabled = true;
	}
	
	public override void ExitCam() {
		routerBoxKeyTarget.collider.enabled = false;
		if(boxUnlocked) {
			camTarget.SetActive(false);
		}
	}
}
