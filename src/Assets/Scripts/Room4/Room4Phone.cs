/*
 * Runs a dial-pad puzzle. Clicking a key animates it in and out with iTween, plays its tone and
 * appends the digit to comboString. When the last seven digits match a fixed sequence, the
 * advertisement item leaves the inventory and room4Window opens for the box. buttonMoving ignores
 * further presses from each press until PhoneButtonComplete or PhoneKeyPause clears it. The
 * receiver is clickable only between EnterCam and ExitCam; lifting it clears the digits, and
 * ExitCam hangs it up.
 */
using UnityEngine;
using System.Collections.Generic;


public class Room4Phone : CamManager {
	public Room4Window room4Window;
	public List<GameObject> phoneButtonList;
	public int currentButtonIndex;
	public GameObject phoneReceiver;
	public bool phoneOnHook;
	public bool buttonMoving;
	public string comboString;
	public string targetPhoneNumber;
	public bool phoneComplete;
	
	void Start()
	{
		phoneReceiver.collider.enabled = false;
		phoneOnHook = true;
		buttonMoving = false;
		phoneComplete = false;
	}
	
	void Update()
	{
	
	}
	
	public void ClickButton(int buttonNum)
	{
		if ( buttonMoving) {
			return;
		}
		AudioController.Play("TelephoneButton");
		
		GameObject button;
		
		// Key 0 uses the tenth list entry. currentButtonIndex keeps the one-based position so
		// PhoneButtonRelease moves back the same object; e.g. buttonNum 4 uses index 3 and stores
		// 4.
		if ( buttonNum-1 < 0) {
			button = phoneButtonList[9];
			currentButtonIndex = 10;
			}
		else {
			button = phoneButtonList[buttonNum-1];
			currentButtonIndex = buttonNum;
			}
		
		iTween.MoveBy(button, iTween.Hash ("x", 0.03f, "time", 0.1f, "easetype", "Linear", "oncomplete", "PhoneButtonRelease", "oncompletetarget", this.gameObject));
		buttonMoving= true;
		
		// Numbers above 10 still move a key, but they add no digit and always play the third tone.
		if ( buttonNum > 10) {
			AudioController.Play("PhoneButton"+3);
		}
		else {
			comboString += buttonNum.ToString();
			AudioController.Play("PhoneButton"+buttonNum);
		}
	}
	
	
	public void PhoneButtonRelease()
	{
		iTween.MoveBy(phoneButtonList[currentButtonIndex-1], iTween.Hash ("x", -0.03f, "time", 0.1f, "easetype", "Linear", "oncomplete", "PhoneButtonComplete", "oncompletetarget", this.gameObject));		
	}
	
	public void PhoneButtonComplete()
	{
		// Only the last seven characters are compared, so earlier digits don't matter: for
		// "1236752811" positions 3 to 9 are checked. phoneComplete keeps the reward from running
		// twice.
		if ( comboString.Length >= 7 && !phoneComplete) {
			
			string one = comboString.Substring(comboString.Length-7, 1);
			string two = comboString.Substring(comboString.Length-6, 1);
			string three = comboString.Substring(comboString.Length-5, 1);
			string four = comboString.Substring(comboString.Length-4, 1);
			string five = comboString.Substring(comboString.Length-3, 1);
			string six = comboString.Substring(comboString.Length-2, 1);
			string seven = comboString.Substring(comboString.Length-1, 1);
			
			if (one == "6" && two == "7" &&
						three == "5" && four == "2" &&
							five == "8" && six  == "1" &&
								seven == "1") {
									
				MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
				camera.flashUI.RemoveItem("advertisement");								
				AudioController.Play("TelephoneCorrect");
				room4Window.OpenWindowForBox();
				phoneComplete = true;
								
			}
		}
		buttonMoving = false;
	}
	
	public void PhoneKeyPause()
	{
		buttonMoving = false;
	}
	
	public void ClickPhoneReceiver()
	{
		// Each click clears the digits, even when the receiver is already lifted.
		comboString = string.Empty;
		if ( phoneOnHook) {
			
			AudioController.Play("PickUpReceiver");
			phoneReceiver.animation["liftphonereceiver"].speed = 1.0f;
				phoneReceiver.animation["liftphonereceiver"].time = 0;
				phoneReceiver.animation.Play("liftphonereceiver");
			phoneOnHook = false;
		}
		
	}

	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		phoneReceiver.collider.enabled = true;
	}
	
	public override void ExitCam () {
		phoneReceiver.collider.enabled = false;
		if ( !phoneOnHook) {
			AudioController.Play("HangUpPhone");
			phoneReceiver.animation["liftphonereceiver"].speed = -1.0f;
				phoneReceiver.animation["liftphonereceiver"].time = phoneReceiver.animation["liftphonereceiver"].length;
				phoneReceiver.animation.Play("liftphonereceiver");
			phoneOnHook = true;
		}
	}
}
