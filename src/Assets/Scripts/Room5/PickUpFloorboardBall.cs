using UnityEngine;

/// <summary>
/// Forwards clicks on the ball to the linked Room5Floorboard.
/// </summary>
public class PickUpFloorboardBall : MonoBehaviour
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
			
				room5Floorboard.PickUpBall ();
		}
		

}
