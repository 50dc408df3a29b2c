using UnityEngine;

/// <summary>
/// Forwards clicks to Room5DeskRight to turn the mouse over.
/// </summary>
public class ClickTurnMouse : MonoBehaviour
{
		public Room5DeskRight room5DeskRight;
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
				room5DeskRight.TurnOverMouse ();
		}
}
