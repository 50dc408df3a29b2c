using UnityEngine;

/// <summary>
/// Safe click target. It unlocks the safe only after the computer embezzlement has finished.
/// </summary>
public class ClickSafePuzzleUnit : MonoBehaviour
{
		public Room5SafeLock room5SafeLock;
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
				//the safe opens only after the embezzlement
				if (!room5ComputerScreen.embezzleComplete) {
						return;
				}
				room5SafeLock.UnlockSafe ();
		}
}
