/*
 * Runs a computer disk drive where a lodged disk is freed with a paper clip. Clicking the stuck
 * disk plays a rattle animation; DiskAnimationComplete shows a callout and clears diskMoving.
 * InsertPaperClip removes the lockpick item and shows the clip. After 0.3 s, MovePaperClip
 * animates the clip and slides the disk out. The tween callback waits another 0.3 s before
 * RemovePaperClip hides the clip and sets diskEjected. Once the disk is ejected, clicking it puts
 * it in the inventory.
 */
using UnityEngine;

public class Room5Disk : CamManager {
	
	public GameObject disk;
	public GameObject paperClip;
	
	public bool diskEjected;
	public bool diskMoving;
	
	public GameObject ejectButton;
	public bool ejectButtonMoving;
	
	public Room5FileCabinetKeyhole room5FileCabinetKeyhole;
	
	public bool diskTaken;
	public bool paperclipInserted;
	
	
	void Start () {
		paperClip.SetActive(false);
		
		ejectButton.collider.enabled=false;
		diskEjected=false;
		
		ejectButtonMoving=false;
		diskMoving=false;
		
		diskTaken=false;
		paperclipInserted=false;
	}
	void Update () {
	}
	
	
	public void EjectButton(){
		// ejectButtonMoving blocks clicks until the press and return tweens finish, 0.2 s each
		// way; EjectButtonReset clears it.
		if(ejectButtonMoving){
			return;
		}
		
		
		AudioController.Play("ComputerButton");
		AudioController.Play("DiskRattle");
		disk.animation.Play();
		iTween.MoveBy(ejectButton, iTween.Hash("x", 0.05f, "time", 0.2f, "easetype", "linear", "oncomplete", "EjectButtonComplete", "oncompletetarget", gameObject)); 
		ejectButtonMoving=true;
		
	}
	
	public void EjectButtonComplete(){
		iTween.MoveBy(ejectButton, iTween.Hash("x", -0.05f, "time", 0.2f, "easetype", "linear", "oncomplete", "EjectButtonReset", "oncompletetarget", gameObject)); 
	}
	public void EjectButtonReset(){
		ejectButtonMoving=false;
	}
	
	
	
	
	public void ClickComputerDisk(){
		
		if(!diskEjected){
			
			if(diskMoving){
				return;
			}
			
			// Once the paper clip is in, clicks are ignored until RemovePaperClip sets
			// diskEjected.
			if(paperclipInserted){
				return;
			}
			
			disk.animation.Play();
			AudioController.Play("DiskRattle");
			diskMoving=true;
		}else{
			
			MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
			if(!cam.flashUI.VerifyInventoryRoom()){
				return;
			}
			
			AudioController.Play("TakeDisk");
			cam.flashUI.GetItem("computerdisk");
			disk.SetActive(false);
			diskTaken=true;
		}
		
	}
	
	
	
	public void InsertPaperClip(){
		AudioController.Play("EjectDisk");
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		cam.flashUI.RemoveItem("lockpick");
		
		paperClip.SetActive(true);
		Invoke("MovePaperClip",0.3f);
		paperclipInserted=true;
	}
	
	public void MovePaperClip(){
		AudioController.Play("");
		
		paperClip.animation.Play();
		
		iTween.MoveBy(disk, iTween.Hash("x", -0.3f, "time", 0.3f, "easetype", "linear", "oncomplete", "PaperClipInserted", "oncompletetarget", gameObject)); 
	}
	
	public void PaperClipInserted(){
		Invoke("RemovePaperClip",0.3f);
	
	}
	
	
	public void RemovePaperClip(){
		
		// The lockpick goes back to the inventory only while the file cabinet drawer is still
		// locked.
		if(!room5FileCabinetKeyhole.drawerUnlocked){
			MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
			cam.flashUI.GetItem("lockpick");
		}
		
		paperClip.SetActive(false);
		diskEjected=true;
		

	}
	
	
	public void DiskAnimationComplete(){
		CalloutManager.instance.ShowCallout("The disk is lodged inside the computer.");
		diskMoving=false;
	}
	
	
	
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	
	public override void EnterCam(){
		// camTarget is hidden while this view is active and restored on exit.
		camTarget.SetActive(false);
		ejectButton.collider.enabled=true;
	}
	public override void ExitCam(){
		camTarget.SetActive(true);
		ejectButton.collider.enabled=false;
	}
}
