using UnityEngine;

/// <summary>
/// Forwards lid clicks and the lid-animation-finished notice to Room5Floorboard.
/// </summary>
public class RemoveBoxTop : MonoBehaviour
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
			
				room5Floorboard.OpenBox ();
		}
		
		public void AnimationComplete () {
			
				room5Floorboard.LidAnimationComplete ();
		}

		

}
