using UnityEngine;
using System.Collections.Generic;

public class Room5FaxKeypad : CamManager 
{
	
	public List <GameObject> phoneButtonList;	// push buttons for phone
	public int currentButtonIndex;
	public bool buttonMoving;
	public string comboString;
	public string targetPhoneNumber;
	public bool phoneComplete;
	
	// Use this for initialization
	void Start () {
		
		buttonMoving = false;
		phoneComplete = false;
	}

	// click on one of the phone buttons
	public void ClickButton(int buttonNum) 
	{
		// button is moving
		if (buttonMoving) {
			return;
		}
		
		// play sound clip
		AudioController.Play ("FaxPhoneButton");
		
		// push button down
		GameObject currentButton;
		// Key 0 arrives as buttonNum 0 and maps to list slot 9; key 3 maps to slot 2. Keys 11 and
		// 12 use slots 10 and 11, so the list needs at least twelve entries.
		int targetIndex = buttonNum - 1;
		if (targetIndex < 0) {
			currentButton = phoneButtonList[9];
			// currentButtonIndex is one-based; PhoneButtonRelease subtracts one, so 10 releases
			// slot 9.
			currentButtonIndex = 10;
		}
		else {
			currentButton = phoneButtonList[buttonNum - 1];
			currentButtonIndex = buttonNum;
		}
		iTween.MoveBy (currentButton, iTween.Hash ("y", -0.03f, "time", 0.1f, "easetype", "Linear", "oncomplete", "PhoneButtonRelease", "oncompletetarget", this.gameObject));
		
		// button has started moving
		buttonMoving = true;
		
		// "*" and "#" buttons don't trigger a change
		if (buttonNum > 10) {
			// Keys above 10 still animate but add no digit; key 0 appends "0".
			return;
		}
		
		// add to comboString
		comboString += buttonNum.ToString ();
	}
	
	// release current button
	public void PhoneButtonRelease() 
	{
		iTween.MoveBy (phoneButtonList[currentButtonIndex - 1], iTween.Hash ("y", 0.03f, "time", 0.1f, "easetype", "Linear", "oncomplete", "PhoneButtonComplete", "oncompletetarget", this.gameObject));
	}
	
	// check to see if phone number is correct
	public bool PhoneNumberCorrect()
	{
		// Only the last four digits count, so earlier digits are ignored: "124754" passes.
		if (comboString.Length >= 4) 
		{
			string testDigit1 = comboString.Substring (comboString.Length - 4, 1);
			string testDigit2 = comboString.Substring (comboString.Length - 3, 1);
			string testDigit3 = comboString.Substring (comboString.Length - 2, 1);
			string testDigit4 = comboString.Substring (comboString.Length - 1, 1);
			
			// check for right number combination
			if (testDigit1 == "4" && testDigit2 == "7" && testDigit3 == "5" && testDigit4 == "4") {
				return true;
			}
			else
				return false;
		}
		else
			return false;
	}
	
	// current button animation complete
	public void PhoneButtonComplete() 
	{
		buttonMoving = false;		// clear bool
	}
	
	// pause before allowing any more button pushes
	public void PhoneKeyPause()
	{
		buttonMoving = false;					// clear bool
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	// check for mouse click
	public override void MouseDown() {
		
		GameManager.instance.SwitchCam (this);
	}
	
	// player is entering cam
	public override void EnterCam() {
		
		camTarget.collider.enabled = false;
	}
	
	// player is exiting cam
	public override void ExitCam() {
		
		camTarget.collider.enabled = false;
	}	// end exitcam
}
