using UnityEngine;

/// <summary>
/// Forwards cover clicks and the end-of-animation notice to the mouse inspect view.
/// </summary>
public class ClickMouseBallCover : MonoBehaviour
{
		public Room5InspectComputerMouse room5InspectComputerMouse;
		
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
			
				room5InspectComputerMouse.ClickMouseBallCover ();
		}
		
		public void AnimationComplete () {
			
				room5InspectComputerMouse.AnimationComplete ();
		}
}
