/*
 * Runs a desk drawer that slides open or shut on each click and holds a letter opener to pick up.
 * OpenDrawer ignores clicks while drawerMoving is set, then toggles drawerOpen and the letter
 * opener's collider. The tween's DeskDrawerOpened callback clears drawerMoving in either
 * direction. The drawer's collider is on only while this view is active.
 */
using UnityEngine;

public class Room5DeskCenterDrawer : CamManager {
	
	public GameObject drawer;
	public bool drawerMoving;
	public bool drawerOpen;
	
	public GameObject letterOpener;
	public bool letterOpenerTaken;
	
	void Start () {
		
		drawer.collider.enabled=false;
		drawerMoving=false;
		drawerOpen=false;
		
		letterOpener.collider.enabled=false;
		letterOpenerTaken=false;
	}
	void Update () {
	}
	
	public void PickUpLetterOpener(){
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		
		if(!cam.flashUI.VerifyInventoryRoom()){
			return;
		}
		
		AudioController.Play("PickUpKeyCard");
		letterOpenerTaken =true;
		letterOpener.SetActive(false);
		
		cam.flashUI.GetItem("letteropener");
	}
	
	
	public void OpenDrawer(){
	
		if(drawerMoving){
			return;
		}
		
		
		if(!drawerOpen){
			AudioController.Play("OpenDrawer");
			// Opening moves -1.5 on x and closing moves +1.5, so an open and close pair returns
			// the drawer to its start.
			iTween.MoveBy(drawer, iTween.Hash("x", -1.5f, "time", 0.6f, "easetype", "EaseOutQuad", "oncomplete", "DeskDrawerOpened", "oncompletetarget", gameObject)); 
			letterOpener.collider.enabled=true;
			drawerOpen=true;
		}else{
			AudioController.Play("CloseDrawer");
			iTween.MoveBy(drawer, iTween.Hash("x", 1.5f, "time", 0.6f, "easetype", "EaseOutQuad", "oncomplete", "DeskDrawerOpened", "oncompletetarget", gameObject)); 
			letterOpener.collider.enabled=false;
			drawerOpen=false;
		}
		drawerMoving=true;
	}
	
	public void DeskDrawerOpened(){
		drawerMoving=false;
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	
	
	public override void EnterCam(){
		
		// This enables the letter opener whenever it hasn't been taken, whether or not the drawer
		// is open.
		if(!letterOpenerTaken){
			letterOpener.collider.enabled=true;
		}	
		
		drawer.collider.enabled=true;
		
	}
	public override void ExitCam(){
		
		drawer.collider.enabled=false;
		letterOpener.collider.enabled=false;
		
	}
	
}
