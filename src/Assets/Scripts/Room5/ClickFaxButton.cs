using UnityEngine;

/// <summary>
/// Forwards clicks to the keypad, tagged with this button's buttonNum.
/// </summary>
public class ClickFaxButton : MonoBehaviour
{
		public Room5FaxKeypad room5FaxKeypad;
		public int buttonNum;
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
				
				room5FaxKeypad.ClickButton (buttonNum);
		}
}
