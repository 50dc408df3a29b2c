/*
 * Runs three desk drawers, where only the center drawer opens, and a toner cartridge to pick up.
 * OpenCenterDrawer slides the center drawer once, guarded by drawerOpen, and disables the bottom
 * drawer's collider. DrawerWiggled shows a locked message only for drawer number 2. EnterCam
 * always enables the top drawer and enables the other two only while nothing is open; ExitCam
 * disables all three.
 */
using UnityEngine;

public class Room5DeskDrawers : CamManager {
	
	public GameObject topDrawer;
	public GameObject centerDrawer;
	public GameObject bottomDrawer;
	public bool drawerOpen;
	
	public GameObject tonerCart;
	public bool tonerCartRemoved;
	
	
	
	void Start () {
		
		topDrawer.collider.enabled=false;
		bottomDrawer.collider.enabled=false;
		centerDrawer.collider.enabled=false;
		
		drawerOpen=false;
		tonerCartRemoved=false;
	}
	
	void Update () {
	}
	
	public void DrawerWiggled(int drawerNum){
		// Only drawerNum 2 produces a callout; other numbers do nothing here.
		if(drawerNum==2){
			CalloutManager.instance.ShowCallout("The drawers are all locked.");
		}
	}
	
	
	public void PickUpTonerCart(){
		
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// With no free slot the cartridge stays and tonerCartRemoved stays false.
		if(!cam.flashUI.VerifyInventoryRoom()){
			return;
		}
		
		tonerCart.SetActive(false);
		AudioController.Play("PickUpToner");
		cam.flashUI.GetItem("tonercart");
		
		tonerCartRemoved=true;
		
	}
	
	
	public void OpenCenterDrawer(){
		if(drawerOpen){
			return;
		}
		AudioController.Play("");
		iTween.MoveBy(centerDrawer, 
			iTween.Hash("x", -1.2f, "time", 1.2f, "easetype", "EaseOutQuad", 
			"oncomplete","DrawerOpened", "oncompletetarget", gameObject)); 
			
		drawerOpen=true;
		bottomDrawer.collider.enabled=false;
	}
	public void DrawerOpened(){
		
	}
	
	
	
	
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	
	public override void EnterCam(){
		
		topDrawer.collider.enabled=true;
		if(!drawerOpen){
			centerDrawer.collider.enabled=true;
			bottomDrawer.collider.enabled=true;
		}		
	}
	
	
	public override void ExitCam(){
		
		topDrawer.collider.enabled=false;
		bottomDrawer.collider.enabled=false;
		centerDrawer.collider.enabled=false;
		
	}
	
}
