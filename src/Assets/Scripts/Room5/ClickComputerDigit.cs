/*
 * Each click toggles whether one screen digit is shown, beeps, and asks Room5ComputerScreen to
 * recheck the code; digitLit records whether the digit is shown.
 */
using UnityEngine;

public class ClickComputerDigit : MonoBehaviour
{
		public Room5ComputerScreen room5ComputerScreen;
		public bool digitLit;
	
	
		// Use this for initialization
		void Start ()
		{
				digitLit = true;
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
				if (digitLit == true) {
						gameObject.renderer.enabled = false;
				} else {
						gameObject.renderer.enabled = true;
				}
				
				digitLit = !digitLit;
				AudioController.Play ("DigitalReadoutBeep");
				room5ComputerScreen.TestComputerCode ();
		
		}
}
