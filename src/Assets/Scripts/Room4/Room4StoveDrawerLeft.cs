/*
 * Slides a drawer out 1.2 units along z over 0.75 s and back in over 0.55 s, and lets the knife in
 * it be taken into the inventory. drawerMoving blocks clicks until DrawerMoveComplete runs. The
 * drawer is clickable only between EnterCam and ExitCam.
 */
using UnityEngine;

public class Room4StoveDrawerLeft : CamManager {

	
	public GameObject drawer;
	public bool drawerOpened;
	public bool drawerMoving;
	public GameObject knife;


	void Start()
	{
		drawer.collider.enabled = false;
		drawerOpened = false;
		drawerMoving = false;
		knife.collider.enabled = false;
	}
	
	void Update()
	{
	
	}
	
	public void PickUpKnife()
	{
		// No flag records that the knife was taken; only its inactive GameObject does. If the
		// inventory has no room, nothing changes.
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if ( !camera.flashUI.VerifyInventoryRoom()) {
			return;
		}
		
		AudioController.Play("TakePaperScrap");
		knife.SetActive(false);
		camera.flashUI.GetItem("knife");
		
		
	}
	
	public void ClickDrawer()
	{
		if (drawerMoving) {
			return;
		}
		if (!drawerOpened) {
			AudioController.Play("OpenDrawer");
			iTween.MoveBy(drawer, iTween.Hash ("z", -1.2f, "time", 0.75f, "easetype", "EaseOutQuad", "oncomplete", "DrawerMoveComplete", "oncompletetarget", this.gameObject));
			drawerOpened = true;
			// The knife is clickable only while the drawer is open, both here and in EnterCam.
			knife.collider.enabled = true;
		}
		else {
			AudioController.Play("CloseDrawer");
			iTween.MoveBy(drawer, iTween.Hash ("z", 1.2f, "time", 0.55f, "easetype", "EaseOutQuad", "oncomplete", "DrawerMoveComplete", "oncompletetarget", this.gameObject));
			drawerOpened = false;
			knife.collider.enabled = false;
		}
		drawerMoving = true;
	}
	
	public void DrawerMoveComplete()
	{
		drawerMoving = false;
	}

	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		drawer.collider.enabled = true;
		if (drawerOpened) {
			knife.collider.enabled = true;
		}
	}
	
	public override void ExitCam () {
		drawer.collider.enabled = false;
		knife.collider.enabled = false;
	}
}
