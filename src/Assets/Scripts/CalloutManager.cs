using UnityEngine;

/*
Class Name: CalloutManager
Description: Shows the hero's one-liners in the HUD callout
*/
public class CalloutManager : MonoBehaviour {
	
	/// <summary>
	/// Holds whichever instance woke last. Nothing ever clears it.
	/// </summary>
	public static CalloutManager instance;
	
	void Awake() {
		instance = this;
	}
	
	public void ShowCallout(string text) {
		// Looks the camera up on every call, so the scene must contain a MyCamera.
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		myCam.flashUI.ShowCallout(text);
	}
}
