using UnityEngine;

public class ClickOfficeElevatorButton : MonoBehaviour
{
		public Room5ElevatorControls room5ElevatorControls;
		public int buttonNum;
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		/// <summary>
		/// Passes this button's number and its own GameObject to the elevator controls.
		/// </summary>
		public void MouseDown () {
				room5ElevatorControls.PressButton (buttonNum, gameObject);
		}
}
