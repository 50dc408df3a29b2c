/*
 * Picks one hint callout from the room's puzzle progress, checking the latest stage first: panel
 * open, one screw out, screwdriver assembled, pillow cut, then nothing done yet. It only reads the
 * flags kept by the three components wired into its fields.
 */
using UnityEngine;

public class Room6HintManager : MonoBehaviour {
	public Room6Pillow room6Pillow;
	public Room6Emergency room6Emergency;
	public Room6InvestigateHospitalScrewdriver room6InvestigateHospitalScrewdriver;
	
	public void DisplayHint() {
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if(room6Emergency.panelOpen) {
			myCam.flashUI.ShowCallout("The emergency panel is open!");
		}
		else if(room6Emergency.screw1Removed || room6Emergency.screw2Removed) {
			myCam.flashUI.ShowCallout("One more screw holds the emergency panel.");
		}
		else if(room6InvestigateHospitalScrewdriver.bitConnected) {
			myCam.flashUI.ShowCallout("My screwdriver could loosen the emergency panel's screws.");
		}
		else if(room6Pillow.pillowCut) {
			myCam.flashUI.ShowCallout("The screwdriver is missing its bit.");
		}
		else {
			myCam.flashUI.ShowCallout("Something sharp could cut open the pillow.");
		}
	}
}
