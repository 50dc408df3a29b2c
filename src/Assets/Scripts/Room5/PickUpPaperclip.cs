using UnityEngine;

/// <summary>
/// Forwards paperclip clicks to the linked Room5PencilHolder.
/// </summary>
public class PickUpPaperclip : MonoBehaviour
{
	public Room5PencilHolder room5PencilHolder;
		
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
			
				room5PencilHolder.PickUpPaperClip ();
		}
		

}
