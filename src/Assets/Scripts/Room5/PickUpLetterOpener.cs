using UnityEngine;

/// <summary>
/// Forwards letter opener clicks to the linked Room5DeskCenterDrawer.
/// </summary>
public class PickUpLetterOpener : MonoBehaviour
{
	public Room5DeskCenterDrawer room5DeskCenterDrawer;
		
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
			
				room5DeskCenterDrawer.PickUpLetterOpener ();
		}
		

}
