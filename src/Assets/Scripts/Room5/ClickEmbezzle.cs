using UnityEngine;

/// <summary>
/// Forwards clicks on the embezzle control to the computer screen.
/// </summary>
public class ClickEmbezzle : MonoBehaviour
{
		public Room5ComputerScreen room5ComputerScreen;
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
				
				room5ComputerScreen.ClickEmbezzle ();
		}
}
