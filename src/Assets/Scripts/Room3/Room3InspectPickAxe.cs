/*
 * Holds pickAxeAssembled, which the hint manager reads. CombinePickParts sets it after swapping
 * the "stoolleg" and "pickhead" inventory items for a single "pickaxe" item.
 */
using UnityEngine;

public class Room3InspectPickAxe : InspectItemManager {
	
	//Variables
	public bool pickAxeAssembled;
	

	void Start () {
		pickAxeAssembled = false;
	}
	
	void Update () {
		
	}
	public override void StartInspect() {
		
	}
	
	public override void EndInspect() {
		
	}
	
	//Custom Ability Callback	
	public void CombinePickParts() {
		AudioController.Play("AttachPick");
		//Remove two pick items
		MyCamera currentCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		currentCamera.flashUI.RemoveItem("stoolleg");
		currentCamera.flashUI.RemoveItem("pickhead");
		//Add a fully-pickaxe item
		currentCamera.flashUI.GetItem("pickaxe");
		// The same id, 35, goes to SetInspectHighlight and InspectObject so that the highlight and
		// the inspected object match.
		currentCamera.flashUI.SetInspectHighlight(35);
		GameManager.instance.InspectObject(35);
		pickAxeAssembled = true;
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
