using UnityEngine;

/// <summary>
/// Forwards door clicks to Room5Door, which shows the callout.
/// </summary>
public class Room5DoorCallout : MonoBehaviour
{
	
		public Room5Door room5Door;

		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
				room5Door.ShowCallout ();
		}
}
