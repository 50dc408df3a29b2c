using UnityEngine;

/// <summary>
/// Forwards pencil clicks to the linked Room5FileCabinetTop.
/// </summary>
public class PickUpPencil2 : MonoBehaviour
{
	public Room5FileCabinetTop room5FileCabinetTop;
		
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
			
				room5FileCabinetTop.PickUpPencil ();
		}
		

}
