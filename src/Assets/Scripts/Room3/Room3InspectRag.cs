/*
 * Applies the cleaner to a rag. ApplyCleaner retextures the rag and removes the "cleaner" item,
 * but only after the linked Room3InspectCleaner reports its lid removed. It then sets
 * cleanerAdded, which the hint manager reads.
 */
using UnityEngine;

/*
Class Name: Room3InspectRag
Description: Handles inspection of the rag
*/
public class Room3InspectRag : InspectItemManager {

	//References
	public Room3InspectCleaner room3InspectCleaner;
	public bool cleanerAdded;
	public Texture cleanerOnRag;
	public GameObject rag;
	
	void Start () {
		cleanerAdded = false;
	}
	
	void Update () {
		
	}
	//Custom ability
	public void ApplyCleaner() {
		MyCamera currentCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		//Lid not removed
		if(!room3InspectCleaner.lidRemoved) {
			CalloutManager.instance.ShowCallout("The cleaner's lid is stuck shut!");
			// While the lid is still on, the item is returned to the inventory and cleanerAdded
			// stays unchanged.
			currentCamera.flashUI.ReturnInventoryItem();
			return;
		}
		//Apply cleaner to rag
		AudioController.Play("PourCleaner");
		rag.renderer.material.SetTexture("_MainTex", cleanerOnRag);
		currentCamera.flashUI.RemoveItem("cleaner");
		currentCamera.flashUI.SetInspectHighlight(37);
		cleanerAdded = true;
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
