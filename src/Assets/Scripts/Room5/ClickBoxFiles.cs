using UnityEngine;

/// <summary>
/// Forwards clicks on the papers to the linked Room5TopBox.
/// </summary>
public class ClickBoxFiles : MonoBehaviour
{
		
			public Room5TopBox room5TopBox;

	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () 
		{
					room5TopBox.PapersClicked ();
		}
}
