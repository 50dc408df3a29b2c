using UnityEngine;

/// <summary>
/// Forwards clicks and the wiggle-finished notice to the linked Room5Floorboard.
/// </summary>
public class ClickFloorBoard : MonoBehaviour
{
		public Room5Floorboard room5Floorboard;
		
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
			
				room5Floorboard.ClickFloorBoard ();
		}
		
		public void WiggleAnimationComplete () {
			
				room5Floorboard.WiggleComplete ();
		}

		

}
