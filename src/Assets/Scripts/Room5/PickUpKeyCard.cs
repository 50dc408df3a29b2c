using UnityEngine;

/// <summary>
/// Forwards key card clicks to the linked Room5Briefcase.
/// </summary>
public class PickUpKeyCard : MonoBehaviour
{
	public Room5Briefcase room5Briefcase;
		
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
			
				room5Briefcase.PickUpKeyCard ();
		}
		

}
