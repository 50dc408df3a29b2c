/*
 * Unlocks a computer from three lit-segment digit displays, then drives a desktop built from
 * swapped textures. TestComputerCode compares the states of each digit's seven ClickComputerDigit
 * segments with a fixed pattern. When all 21 match, it hides the digits, shows the desktop and
 * marks the computer unlocked. After that, the mail and internet icons and the close and OK
 * targets each swap the screen's main texture and toggle which hit targets are active.
 * ClickEmbezzle reads the fax machine's paperFaxed flag. It shows a fax prompt until the paper is
 * faxed and a completion screen afterwards.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room5ComputerScreen : CamManager {
	
	public Room5FaxMachine room5FaxMachine; 

	public GameObject disk;
	public bool diskInserted;
	public GameObject paperClip;
	
	public List<GameObject> digit1List;
	public List<GameObject> digit2List;
	public List<GameObject> digit3List;
	
	public GameObject desktopScreen;
	public Texture deskScreen;
	public Texture mailScreen;
	public Texture internetScreen;
	public Texture faxPrompt;
	public Texture faxComplete;
	
	public GameObject mailIconTarget;
	public GameObject closeDialogTarget;
	public GameObject embezzleTarget;
	public GameObject okayTarget;

	public bool computerUnlocked;
	public GameObject internetIconTarget;
	
	public bool embezzleComplete;
	
	
	void Start () {
		diskInserted=false;
		DiskInserted();
		
		paperClip.SetActive(false);
		mailIconTarget.SetActive(false);
		internetIconTarget.SetActive(false);
		closeDialogTarget.SetActive(false);
		embezzleTarget.SetActive(false);
		okayTarget.SetActive(false);
		
		computerUnlocked=false;
		
		embezzleComplete=false;
	}
	void Update () {
	
	}
	
	
	public void TestComputerCode(){
		
		int numDigit1Correct=0;
		int numDigit2Correct=0;
		int numDigit3Correct=0;
		
		
		//TEST 1
		bool[] compare1 = {true,true,true,true,true,true,false};
		for(int i=0;i<digit1List.Count;i++){
			ClickComputerDigit digit = digit1List[i].GetComponent<ClickComputerDigit>();
			if(digit.digitLit == compare1[i]){
				numDigit1Correct++;
			}
		}
		
		
		//TEST 2
		bool[] compare2 = {false,true,true,true,false,true,false};
		for(int i=0;i<digit2List.Count;i++){
			ClickComputerDigit digit = digit2List[i].GetComponent<ClickComputerDigit>();
			if(digit.digitLit == compare2[i]){
				numDigit2Correct++;
			}
		}
		
		//TEST 3
		bool[] compare3 = {false,true,false,true,true,true,false};
		for(int i=0;i<digit3List.Count;i++){
			ClickComputerDigit digit = digit3List[i].GetComponent<ClickComputerDigit>();
			if(digit.digitLit == compare3[i]){
				numDigit3Correct++;
			}
		}
		
		// Each count must be exactly 7, so every segment must match, lit and unlit alike. One
		// wrongly lit segment leaves that digit's count at 6 and the computer stays locked.
		if(numDigit1Correct==7&&numDigit2Correct==7&&numDigit3Correct==7){
			
			for(int i=0;i<digit1List.Count;i++){
				digit1List[i].SetActive(false);
			}
			for(int i=0;i<digit2List.Count;i++){
				digit2List[i].SetActive(false);
			}
			for(int i=0;i<digit3List.Count;i++){
				digit3List[i].SetActive(false);
			}
			
			DisplayDesktop();
			computerUnlocked=true;
			AudioController.Play("UnlockComputer");
			
			// The disk inventory item is removed here as well as in InsertDisk.
			MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
			cam.flashUI.RemoveItem("computerdisk");
			
		}
		
		
	}
	
	/// <summary>
	/// Shared by the unlock and CloseDialog. It hides the embezzle target, which only ClickInternet
	/// turns back on.
	/// </summary>
	public void DisplayDesktop(){
		desktopScreen.renderer.material.SetTexture("_MainTex", deskScreen);
		mailIconTarget.SetActive(true);
		internetIconTarget.SetActive(true);
		embezzleTarget.SetActive(false);
	}
	
	public void ClickMail(){
		desktopScreen.renderer.material.SetTexture("_MainTex", mailScreen);
		closeDialogTarget.SetActive(true);
		mailIconTarget.SetActive(false);
		internetIconTarget.SetActive(false);
		
		AudioController.Play("ComputerClick");
	}
	
	public void CloseDialog(){
		DisplayDesktop();
		closeDialogTarget.SetActive(false);
		okayTarget.SetActive(false);
		
		AudioController.Play("ComputerClick");
	}
	
	public void ClickInternet(){
		desktopScreen.renderer.material.SetTexture("_MainTex", internetScreen);
		mailIconTarget.SetActive(false);
		internetIconTarget.SetActive(false);
		closeDialogTarget.SetActive(true);
		embezzleTarget.SetActive(true);
		
		AudioController.Play("ComputerClick");
	}
	
	/// <summary>
	/// Until paperFaxed is set, this shows the prompt and an OK target whose handler returns to the
	/// internet screen.
	/// </summary>
	public void ClickEmbezzle(){
		
		AudioController.Play("ComputerClick");
		
		if(!room5FaxMachine.paperFaxed){
			desktopScreen.renderer.material.SetTexture("_MainTex", faxPrompt);
			okayTarget.SetActive(true);
			embezzleTarget.SetActive(false);
			AudioController.Play("ComputerError");
		}else{
			// embezzleComplete guards only the sound, so later clicks redraw the completion screen
			// silently.
			if(!embezzleComplete){
				AudioController.Play("EmbezzleComplete");
			}
			desktopScreen.renderer.material.SetTexture("_MainTex", faxComplete);
			embezzleTarget.SetActive(false);
			embezzleComplete=true;
		}
		
	}
	
	/// <summary>
	/// ClickInternet re-enables the embezzle target that the prompt hid, so the player can try
	/// again after faxing.
	/// </summary>
	public void ClickOKButton(){
		ClickInternet();
		AudioController.Play("ComputerClick");
		okayTarget.SetActive(false);
	}
	
	
	
	
	
	public void ClickComputerDisk(){
		AudioController.Play("");
		disk.animation.Play();
	}
	
	/// <summary>
	/// Slides the disk 0.8 units along x over 0.8 s and removes it from the inventory.
	/// </summary>
	public void InsertDisk(){
		AudioController.Play("InsertComputerDisk");
		disk.SetActive(true);
		iTween.MoveBy(disk, iTween.Hash("x", 0.8f, "time", 0.8f, "easetype", "linear", "oncomplete", "DiskInserted", "oncompletetarget", gameObject)); 
		diskInserted=true;
		
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		cam.flashUI.RemoveItem("computerdisk");
	}
	
	public void DiskInserted(){
		
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	
	public override void EnterCam(){
		
	}
	public override void ExitCam(){
		
	}
	
}
