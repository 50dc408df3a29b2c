/*
 * Slides the blade object 1.6 units along x and back with iTween on each SlideBlade call, and
 * records in bladeIn whether it is retracted, a flag the hint manager reads.
 */
using UnityEngine;

public class Room3InspectBoxCutter : InspectItemManager {
	
	//References
	public GameObject blade;
	
	//Variables
	public bool bladeIn;
	public bool bladeSliding;
	

	void Start () {
		bladeIn = true;
		bladeSliding = false;
	}
	
	void Update () {
		
	}
	//////////////////////////
	//Methods
	//////////////////////////
	public void SlideBlade() {
		// bladeSliding stays true from the tween start until BladeSlideComplete runs, so clicks
		// during the 0.3 s move are ignored and the blade keeps to its two positions.
		if(bladeSliding) {
			return;	
		}
		AudioController.Play("SlideBoxCutter");
		if(bladeIn) {
			iTween.MoveBy(blade, iTween.Hash("x", 1.6f, "time", 0.3f, "easetype", "Linear", "oncomplete", "BladeSlideComplete", "oncompletetarget", gameObject));
			bladeIn = false;
		}
		else {
			iTween.MoveBy(blade, iTween.Hash("x", -1.6f, "time", 0.3f, "easetype", "Linear", "oncomplete", "BladeSlideComplete", "oncompletetarget", gameObject));
			bladeIn = true;
		}
		bladeSliding = true;
	}
	
	public void BladeSlideComplete() {
		bladeSliding = false;	
	}
	
	public override void StartInspect() {
		
	}
	
	public override void EndInspect() {
		
	}
	
	
	public void OnMouseDown() {
		
	}
	
	void OnMouseEnter() {
		GameManager.instance.SwapCursor("interact");
	}
	
	void OnMouseExit() {
		GameManager.instance.SwapCursor("pointer");
	}
	
	
}
