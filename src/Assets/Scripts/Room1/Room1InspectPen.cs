/*
 * Runs the pen puzzle that yields the lockpick. Pushing the button starts a tween whose end calls
 * ReturnButton, and on the first release the pen top slides out; PenSlideComplete then makes the
 * top clickable. PenTopClick pulls top and bottom apart and makes the lockpick clickable, and
 * TakeLockPick trades the pen for the lockpick in the inventory.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room1InspectPen : InspectItemManager {
	public GameObject penButton;
	public GameObject penBottom;
	public GameObject penTop;
	public GameObject penTopTarget;
	public GameObject lockPick;
	bool penButtonAnimating;
	bool penTopSlid;
	public List<GameObject> fadeItemList;
	public bool paperclipTaken;
	
	// Use this for initialization
	void Start() {
		penButtonAnimating = false;
		penTopSlid = false;
		// Both targets start unclickable, so the button has to be pushed first.
		penTopTarget.collider.enabled = false;
		lockPick.collider.enabled = false;
		paperclipTaken = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public override void StartInspect(){}
	public override void EndInspect(){}
	
	public void PenTopClick(){
		// Moves the halves 1.8 apart along x, on top of the earlier 0.4 slide of the top.
		iTween.MoveBy(penTop, iTween.Hash("x", -0.9f, "time", 0.25f, "easetype", "easeoutquad"));
		iTween.MoveBy(penBottom, iTween.Hash("x", 0.9f, "time", 0.25f, "easetype", "easeoutquad"));
		//Disable pentop, enable pick
		penTopTarget.collider.enabled = false;
		lockPick.collider.enabled = true;
		AudioController.Play("PenSlide");
	}
	
	/// <summary>
	/// Clicks are ignored while the button tween runs; ReturnButton clears the flag.
	/// </summary>
	public void PushPenButton(){
		//Check if button is animating already
		if(penButtonAnimating){
			return;
		}
		AudioController.Play("PenClick");
		iTween.MoveBy(penButton, iTween.Hash("y", 0.2f, "time", 0.15f, "easetype", "linear", "oncomplete", "ReturnButton", "oncompletetarget", gameObject));
		penButtonAnimating = true;
	}

	public void PenSlideComplete(){
		penTopTarget.collider.enabled = true;
	}
	
	public void ReturnButton(){
		iTween.MoveBy(penButton, iTween.Hash("y", -0.2f, "time", 0.15f, "easetype", "linear"));
		penButtonAnimating = false;
		// Only the first release slides the top; later presses just click.
		if(!penTopSlid){
			AudioController.Play("PenRelease");
			iTween.MoveBy(penTop, iTween.Hash("x", -0.4f, "time", 0.4f, "easetype", "easeoutquad", "oncomplete", "PenSlideComplete", "oncompletetarget", gameObject));
			penTopSlid = true;
		}
	}
	
	public void TakeLockPick(){
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// With no free inventory slot nothing changes and the pick stays clickable.
		if(!cam.flashUI.VerifyInventoryRoom()){
			return;
		}
		//Remove pen, add lockpick
		cam.flashUI.RemoveItem("pen");
		cam.flashUI.GetItem("lockpick");
		//Highlight on inventory & transition
		cam.flashUI.SetInspectHighlight(7);
		GameManager.instance.InspectObject(7);
		
		//Disable collider & cursor
		lockPick.collider.enabled = false;
		GameManager.instance.SwapCursor("pointer", true);
		
		//Disable pen objects
		penTop.SetActive(false);
		penBottom.SetActive(false);
		penButton.SetActive(false);
		AudioController.Play("TakePick");
		paperclipTaken = true;
	}
}
