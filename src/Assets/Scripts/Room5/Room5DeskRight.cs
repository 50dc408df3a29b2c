/*
 * Runs the right side of the desk: a computer mouse to flip, open and empty, and a pen puzzle.
 * TurnOverMouse enables the cover. RemoveMouseCover's tween callback then hides the cover and
 * enables the ball for TakeMouseBall. PickUpMouse takes the whole mouse instead. Each pen click
 * moves that pen one unit, with penMoving blocking repeats, and TestAllPensDown locks every pen
 * once four report down. EnterCam rebuilds the collider states from the flags and ExitCam turns
 * them off.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room5DeskRight : CamManager {
	
	public List<GameObject> penList;
	
	public GameObject flipMouse;
	public bool mouseFlipped;
	public GameObject mouseCover;
	public bool mouseCoverRemoved;
	public GameObject mouseBall;
	public bool mouseBallRemoved;
	public int numPencilsInserted;
	
	public Room5Floorboard room5Floorboard;
	
	public GameObject paperClip;
	public GameObject drawer;
	public bool drawerOpen;
	
	public bool paperClipTaken;

	public GameObject pencilHitTarget;
	public bool mouseTaken;
	
	
	void Start () {
		flipMouse.collider.enabled=false;
		mouseCover.collider.enabled=false;
		mouseBall.collider.enabled=false;
		
		mouseCoverRemoved=false;
		mouseBallRemoved=false;
		mouseFlipped=false;
		
		numPencilsInserted=0;
		// Pens 0 and 2 start hidden; the rest of penList stays active.
		penList[0].SetActive(false);
		penList[2].SetActive(false);

		drawerOpen=false;
		
		paperClipTaken=false;
		
		paperClip.collider.enabled=false;

		mouseTaken=false;
	}
	
	void Update () {
	}
	
	public void ClickMouseBallCover(){
		CalloutManager.instance.ShowCallout("The cover on the back is stuck.");
	}

	public void PickUpMouse(){
		
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if(!cam.flashUI.VerifyInventoryRoom()){
			return;
		}
		
		AudioController.Play("PickUpMouse");
		
		cam.flashUI.GetItem("computermouse");
		flipMouse.SetActive(false);
		
		mouseTaken=true;
	}


	public void TurnOverMouse(){
		AudioController.Play("");
		// Turning the mouse collider off stops further clicks in this view; EnterCam turns it back
		// on next time.
		flipMouse.collider.enabled=false;
		iTween.RotateBy(flipMouse, iTween.Hash("x", 0.5f, "time", 0.5f, "easetype", "linear", "oncomplete", "MouseFlipComplete", "oncompletetarget", gameObject)); 
		mouseCover.collider.enabled=true;
		mouseFlipped=true;
	}

	public void RemoveMouseCover(){
		AudioController.Play("");
		iTween.RotateBy(mouseCover, iTween.Hash("y", 0.5f, "time", 0.5f, "easetype", "linear", "oncomplete", "RemoveMouseCoverComplete", "oncompletetarget", gameObject)); 
		mouseCoverRemoved=true;
		
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// If the floorboard is already removed, the letter opener is used up; otherwise
		// ReturnInventoryItem is called instead.
		if(room5Floorboard.floorboardRemoved){
			cam.flashUI.RemoveItem("letteropener");
		}else{
			cam.flashUI.ReturnInventoryItem();
		}
		
	}
	
	public void RemoveMouseCoverComplete(){
		mouseCover.SetActive(false);
		mouseBall.collider.enabled=true;
	}

	public void TakeMouseBall(){
		
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// A full inventory leaves the ball in place.
		if(!cam.flashUI.VerifyInventoryRoom()){
			return;
		}
		
		mouseBall.SetActive(false);
		
		cam.flashUI.GetItem("mouseball");
		
	} 

	public void MouseFlipComplete(){
	}


	public void ResetMouse(){
		iTween.RotateBy(flipMouse, iTween.Hash("x", 0.5f, "time", 0.5f, "easetype", "linear", "oncomplete", "MouseFlipComplete", "oncompletetarget", gameObject)); 
	}	
	
	public void ResetComplete(){

	}


	public void ClickPen(int penNum, GameObject penObj){
		
		PenPuzzleClickPen pen = penObj.GetComponent<PenPuzzleClickPen>();
		if(pen.penMoving){
			return;
		}
		
		// penMoving, set below, blocks further clicks on this pen while it is set.
		iTween.MoveBy(penObj, iTween.Hash("y", 1f, "time", 1f, "easetype", "linear", "oncomplete", "PenDown", "oncompletetarget", gameObject)); 
		
		pen.penMoving=true;
		
	}
	
	
	
	public void TestAllPensDown(){
		int numPensDown=0;
		for(int i=0;i<penList.Count;i++){
			PenPuzzleClickPen pen = penList[i].GetComponent<PenPuzzleClickPen>();
			if(pen.penDown){
				numPensDown++;
			}
		}
		
		// The check needs exactly four penDown pens across penList; three down leaves the puzzle
		// open.
		if(numPensDown==4){
			print("PUZZLE COMPLTE");
			AudioController.Play("PenPuzzleComplete");
			
			for(int i=0;i<penList.Count;i++){
			penList[i].GetComponent<PenPuzzleClickPen>().LockPenDown();
			}
			
		}
	}
	
	
	
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	
	public override void EnterCam(){
		flipMouse.collider.enabled=true;
		// The cover is clickable only after the flip and before removal, and the ball only after
		// the cover comes off.
		mouseCover.collider.enabled=mouseFlipped&&!mouseCoverRemoved;
		mouseBall.collider.enabled=mouseCoverRemoved;
		
		print(drawerOpen+"dddd");
		print(paperClipTaken+"dddd");
		
		// The paper clip becomes clickable only with drawerOpen set and the clip not yet taken.
		if(drawerOpen&&!paperClipTaken){
			paperClip.collider.enabled=true;
			print("asfasdfasdfasdf");
		}
		
	}
	public override void ExitCam(){
		
		flipMouse.collider.enabled=false;
		mouseCover.collider.enabled=false;
		mouseBall.collider.enabled=false;
		
		paperClip.collider.enabled=false;
		
	}
	
}
