/*
 * Camera view of the table: DrawerClick slides the drawer out or back by one unit, and the bulb
 * inside is clickable only while the drawer is open and this view is active. TakePen checks for
 * inventory room before taking the pen, and the book camera target is active only while this view
 * is.
 */
using UnityEngine;

public class Room1Table : CamManager {
	
	public GameObject drawer;
	public GameObject drawerHitTarget;
	
	public GameObject bookCamTarget;
	
	public GameObject bulb;
	public bool drawerOpen;
	public bool drawerAnimating;
	public bool bulbTaken;
	
	public GameObject pen;
	public bool penTaken;
	
	void Start () {
		drawerOpen = false;
		drawerAnimating = false;
		bulb.collider.enabled = false;
		pen.collider.enabled = false;
		drawerHitTarget.collider.enabled = false;
		bookCamTarget.SetActive(false);
		bulbTaken = false;
		penTaken = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void DrawerClick() {
		// drawerAnimating blocks clicks until DrawerAnimComplete, so a second click cannot start
		// an overlapping move that would leave the drawer out of position.
		if(drawerAnimating) {
			return;
		}
		if(!drawerOpen) {
			iTween.MoveBy(drawer, iTween.Hash("z", 1f, "time", 0.6f, "easetype", "EaseOutSine", "oncomplete", "DrawerAnimComplete", "oncompletetarget", this.gameObject));
			drawerOpen = true;
			AudioController.Play("DrawerOpen");
			bulb.collider.enabled = true;
		}
		else {
			iTween.MoveBy(drawer, iTween.Hash("z", -1f, "time", 0.6f, "easetype", "EaseOutSine", "oncomplete", "DrawerAnimComplete", "oncompletetarget", this.gameObject));
			drawerOpen = false;
			AudioController.Play("DrawerClose");
			bulb.collider.enabled = false;
		}
		drawerAnimating = true;
	}
	
	public void DrawerAnimComplete() {
		drawerAnimating = false;
	}
	
	public void TakeBulb() {
		// Unlike TakePen, this hides the bulb and records it without checking inventory or adding
		// an item.
		bulb.SetActive(false);
		bulbTaken = true;
	}
	
	public void TakePen() {
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if(!cam.flashUI.VerifyInventoryRoom()) {
			return;
		}
		AudioController.Play("TakePen");
		cam.flashUI.GetItem("pen");
		pen.SetActive(false);
		penTaken = true;
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		if(drawerOpen) {
			bulb.collider.enabled = true;
		}
		pen.collider.enabled = true;
		drawerHitTarget.collider.enabled = true;
		bookCamTarget.SetActive(true);
	}
	
	public override void ExitCam () {
		bulb.collider.enabled = false;
		pen.collider.enabled = false;
		drawerHitTarget.collider.enabled = false;
		bookCamTarget.SetActive(false);
	}
}
