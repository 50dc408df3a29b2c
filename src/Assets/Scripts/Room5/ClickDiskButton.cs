using UnityEngine;

/// <summary>
/// Forwards eject button clicks to the linked Room5Disk.
/// </summary>
public class ClickDiskButton : MonoBehaviour
{
			
			public Room5Disk room5Disk;
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
				
				room5Disk.EjectButton ();
		}
}
