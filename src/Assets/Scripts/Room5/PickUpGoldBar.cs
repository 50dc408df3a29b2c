using UnityEngine;

/// <summary>
/// Forwards gold bar clicks to the linked Room5SafeInterior.
/// </summary>
public class PickUpGoldBar : MonoBehaviour
{
	public Room5SafeInterior room5SafeInterior;
		
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
			
				room5SafeInterior.PickUpGold ();
		}
		

}
