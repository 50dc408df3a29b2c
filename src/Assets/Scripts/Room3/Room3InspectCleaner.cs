/*
 * Tracks the cleaner bottle's lid and the applying of its contents to a rag. RemoveCap takes the
 * "benchwrench" item and sets lidRemoved, which gates ApplyRag and the hint manager. ApplyRag
 * retextures the rag and also sets cleanerAdded on the linked Room3InspectRag, so both objects
 * report the rag as treated.
 */
using UnityEngine;

/*
Class Name: Room3InspectCleaner
Description: Handles the inspection of the "Gunk Gone" cleaning agent
*/
public class Room3InspectCleaner : InspectItemManager {
	
	//References 
	public Room3InspectRag room3InspectRag;
	
	//Variables
	public bool lidRemoved;
	public bool ragAdded;
	public GameObject lidTarget;
	public GameObject lid;
	public GameObject rag;
	public Texture cleanerOnRag;
	

	void Start () {
		lidRemoved = false;
	}
	
	void Update () {
		
	}
	
	//////////////////////////
	//Methods
	//////////////////////////
	
	public void ClickTop() {
		// Once the lid is off, clicking the top does nothing.
		if(lidRemoved) {
			return;	
		}
		CalloutManager.instance.ShowCallout("The lid is screwed on unbelievably tight.");
	}
	
	//Abstract custom ability
	public void RemoveCap() {
		MyCamera currentCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		currentCamera.flashUI.RemoveItem("benchwrench");
		lid.SetActive(false);
		AudioController.Play("RemoveLid");
		lidRemoved = true;
	}
	
	//Click rag with cleaner
	public void ApplyRag() {
		MyCamera currentCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		//Lid not removed
		if(!lidRemoved) {
			CalloutManager.instance.ShowCallout("The cleaner's lid is stuck shut!");
			// The current item goes back to the inventory instead of being removed, and no flag
			// changes.
			currentCamera.flashUI.ReturnInventoryItem();
			return;
		}
		//Apply cleaner to rag
		AudioController.Play("PourCleaner");
		rag.renderer.material.SetTexture("_MainTex", cleanerOnRag);
		currentCamera.flashUI.RemoveItem("cleaner");
		currentCamera.flashUI.SetInspectHighlight(37);
		GameManager.instance.InspectObject(37);
		ragAdded = true;
		room3InspectRag.cleanerAdded = true;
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
