/*
 * Fits the bit to the inspected screwdriver and swaps the two inventory parts for the assembled
 * screwdriver. It then highlights and inspects this item again by its itemIndex, and sets
 * bitConnected, which the hint manager reads.
 */
using UnityEngine;

public class Room6InvestigateHospitalScrewdriver : InspectItemManager {
	public GameObject bit;
	public bool bitConnected;
	
	void Start () {
		bit.SetActive(false);
		bitConnected = false;
	}
	
	public void ConnectScrewdriver() {
		AudioController.Play("AttachScrewdriverBit");
		bit.SetActive(true);
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		myCam.flashUI.RemoveItem("screwdriverbit");
		myCam.flashUI.RemoveItem("screwdriver");
		myCam.flashUI.GetItem("screwdriverassembled");
		myCam.flashUI.SetInspectHighlight(itemIndex);
		GameManager.instance.InspectObject(itemIndex);
		bitConnected = true;
	}
}
