using UnityEngine;

/// <summary>
/// Forwards safe handle clicks to the linked Room5SafeLock.
/// </summary>
public class OfficeSafeHandle : MonoBehaviour
{
	public Room5SafeLock room5SafeLock;
	
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
				room5SafeLock.ClickSafeHandle ();
		
		}
}
