using UnityEngine;

/// <summary>
/// Forwards a click inside the disk to the linked inspect view.
/// </summary>
public class ClickCenterDisk : MonoBehaviour
{
		public Room5InspectComputerDisk room5InspectComputerDisk;
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
				
				room5InspectComputerDisk.ClickInsideDisk ();
		}
}
