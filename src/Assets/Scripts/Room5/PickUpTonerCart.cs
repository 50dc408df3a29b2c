using UnityEngine;

/// <summary>
/// Forwards clicks to Room5DeskDrawers.PickUpTonerCart.
/// </summary>
public class PickUpTonerCart : MonoBehaviour
{
	public Room5DeskDrawers room5DeskDrawers;
		
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
			
				room5DeskDrawers.PickUpTonerCart ();
		}
		

}
