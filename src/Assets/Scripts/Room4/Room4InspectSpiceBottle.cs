/*
 * Opens the spice bottle in two steps. RemoveTop hides the cork and makes the sprig clickable.
 * TakeSprig then hides the sprig and swaps the spice bottle in the inventory for the sprig.
 */
using UnityEngine;

public class Room4InspectSpiceBottle : InspectItemManager {
	public GameObject cork;
	public GameObject sprig;
	public bool sprigTaken;
	public bool bottleOpen;
	
	// Use this for initialization
	void Start () {
		
	
		// The sprig cannot be clicked until RemoveTop runs. The hint manager reads bottleOpen and
		// sprigTaken.
		sprig.collider.enabled = false;
		sprigTaken = false;
		bottleOpen = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	public override void StartInspect(){
		
		
	}

	public void RemoveTop() {
		
		AudioController.Play("OpenBottle");
		cork.SetActive(false);
		sprig.collider.enabled = true;
		bottleOpen = true;

	}

	public void TakeSprig() {

		MyCamera flashCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;

		AudioController.Play("TakeSprig");
		sprig.SetActive(false);
		flashCam.flashUI.RemoveItem("spicebottle");
		flashCam.flashUI.GetItem("sprig");
		// The same index goes to the highlight and to InspectObject.
		flashCam.flashUI.SetInspectHighlight(56);
		GameManager.instance.InspectObject(56);
		sprigTaken = true;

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
