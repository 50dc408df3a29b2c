using UnityEngine;

/// <summary>
/// Forwards keyhole clicks to the linked Room5FileCabinetKeyhole.
/// </summary>
public class ClickFileCabinetKeyhole : MonoBehaviour
{
	public Room5FileCabinetKeyhole room5FileCabinetKeyhole;
		
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
			
				room5FileCabinetKeyhole.ClickKeyhole ();
		}
		

}
