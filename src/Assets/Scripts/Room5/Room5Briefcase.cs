/*
 * Runs a combination-lock briefcase that holds the key card. After a dial turn, DialTurnComplete
 * checks whether the three cylinders read 6, 8 and 4, the briefcase is still shut and the safe's
 * gold bar has been taken. If so, the clasps rotate open, ClaspsOpened then lifts the lid, and the
 * gold bar leaves the inventory. EnterCam enables the key card's collider only while the briefcase
 * is open and the card is untaken. ExitCam always disables it.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room5Briefcase : CamManager {
	
	public Room5SafeInterior room5SafeInterior;
	
	public List<GameObject> cylinderList;
	public bool briefcaseOpened;
	public GameObject briefcaseTop;
	public GameObject clasp1;
	public GameObject clasp2;
	
	public GameObject keyCard;
	public bool keyCardTaken;
	
	public ParticleSystem fallingBills;
	
	void Start () {
		briefcaseOpened=false;
		keyCard.collider.enabled=false;
		keyCardTaken=false;
	}
	void Update () {
	}
	
	public void DialTurnComplete(){
		
		int numCorrect=0;
		
		ClickBriefcaseDial dial = cylinderList[0].GetComponent<ClickBriefcaseDial>();
		if(dial.faceNum == 6){
			numCorrect++;
		}
		
		dial = cylinderList[1].GetComponent<ClickBriefcaseDial>();
		if(dial.faceNum == 8){
			numCorrect++;
		}
		
		dial = cylinderList[2].GetComponent<ClickBriefcaseDial>();
		if(dial.faceNum == 4){
			numCorrect++;
		}

		// briefcaseOpened makes the opening run once. A correct code entered before the gold bar
		// is taken does nothing, and the check repeats on later turns.
		if(numCorrect==3 && !briefcaseOpened&&room5SafeInterior.goldBarTaken){
			AudioController.Play("BriefcaseLatch");
			
			iTween.RotateBy(clasp1, iTween.Hash("z", -0.30f, "time", 0.2f, "easetype", "linear")); 
			// Only the second clasp's tween calls back, so ClaspsOpened runs once; both clasps
			// share the same 0.2 s duration.
			iTween.RotateBy(clasp2, iTween.Hash("z", -0.30f, "time", 0.2f, "easetype", "linear", "oncomplete", "ClaspsOpened", "oncompletetarget", gameObject)); 
		
			briefcaseOpened=true;
			keyCard.collider.enabled=true;
			
			MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
			cam.flashUI.RemoveItem("goldbar");
		}
	}
	
	public void ClaspsOpened(){
		AudioController.Play("OpenBriefcase");
		iTween.RotateBy(briefcaseTop, iTween.Hash("z", -0.04f, "time", 0.9f, "easetype", "EaseOutQuad", "oncomplete", "BriefcaseOpened", "oncompletetarget", gameObject)); 
	}
	public void BriefcaseOpened(){
		
	}
	
	
	public void PickUpKeyCard(){
		
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// With no free inventory slot the card stays in place and keyCardTaken stays false.
		if(!cam.flashUI.VerifyInventoryRoom()){
			return;
		}
		
		cam.flashUI.GetItem("keycard");
		
		keyCard.SetActive(false);
		
		AudioController.Play("PickUpKeyCard");
		
		keyCardTaken = true;
		
	}
	
	
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	
	public override void EnterCam(){
		
		if(briefcaseOpened&&!keyCardTaken){
			keyCard.collider.enabled=true;
		}
		
	}
	public override void ExitCam(){
		
		keyCard.collider.enabled=false;
		
	}
	
}
