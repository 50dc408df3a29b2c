/*
 * Opens the soup can. OpenCan tips the lid, spends the can opener and turns off the lid's collider
 * so it cannot be clicked again. It also sets lidOpened, which the hint manager reads as the can
 * being ready to add.
 */
using UnityEngine;

public class Room4InspectSoup : InspectItemManager {

	
	public GameObject lid;
	public bool lidOpened;

	// Use this for initialization
	void Start () {
		
		lid.collider.enabled = true;
		lidOpened = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	public override void StartInspect(){
		
		
	}

	public void OpenCan() {

		AudioController.Play("CanOpener");
		// The lid rotates by a small fixed amount and does not animate back.
		iTween.RotateBy(lid, iTween.Hash("z", 0.15f, "time", 0.75f, "easetype", "EaseOutSine"));

		MyCamera flashCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		flashCam.flashUI.RemoveItem("canopener");

		lid.collider.enabled = false;

		lidOpened = true;

	}


	public override void EndInspect(){



	}



	
	public void OnMouseDown(){

		




	
	}
	
	
	void OnMouseEnter() {
		
		GameManager.instance.SwapCursor("interact", false);
		
	}
	
	void OnMouseExit() {
		
		
		
		GameManager.instance.SwapCursor("pointer", false);
		
		
	}

}
