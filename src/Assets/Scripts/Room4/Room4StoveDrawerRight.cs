/*
 * Slides a drawer out 1.8 units along z over 0.75 s and back in over 0.55 s. drawerCallout is
 * clickable only while the drawer is open and this view is entered. drawerMoving ignores clicks
 * until DrawerMoveComplete runs.
 */
using UnityEngine;

public class Room4StoveDrawerRight : CamManager {
	
	public GameObject drawer;
	public bool drawerOpened;
	public bool drawerMoving;
	public GameObject drawerCallout;

	void Start()
	{
		drawer.collider.enabled = false;
		drawerOpened = false;
		drawerMoving = false;
		drawerCallout.collider.enabled = false;
	}
	
	void Update()
	{
	
	}
	
	public void ClickDrawer()
	{
		if (drawerMoving) {
			return;
		}
		if (!drawerOpened) {
			AudioController.Play("OpenDrawer");
			iTween.MoveBy(drawer, iTween.Hash ("z", -1.8f, "time", 0.75f, "easetype", "EaseOutQuad", "oncomplete", "DrawerMoveComplete", "oncompletetarget", this.gameObject));
			drawerOpened = true;
			drawerCallout.collider.enabled = true;
		}
		else {
			AudioController.Play("CloseDrawer");
			iTween.MoveBy(drawer, iTween.Hash ("z", 1.8f, "time", 0.55f, "easetype", "EaseOutQuad", "oncomplete", "DrawerMoveComplete", "oncompletetarget", this.gameObject));
			drawerOpened = false;
			drawerCallout.collider.enabled = false;
		}
		// Set after both branches and cleared by the tween's oncomplete callback.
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
		// Restores the callout on re-entry only if the drawer was left open; ExitCam always turns
		// it off.
		if (drawerOpened) {
			drawerCallout.collider.enabled = true;
		}
	}
	
	public override void ExitCam () {
		drawer.collider.enabled = false;
		drawerCallout.collider.enabled = false;
	}
}
