using UnityEngine;

/// <summary>
/// Forwards fax button presses to the linked Room5FaxMachine.
/// </summary>
public class PressFaxButton : MonoBehaviour
{
		public Room5FaxMachine room5FaxMachine;

		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
				room5FaxMachine.PressFaxButton ();
		}
}
