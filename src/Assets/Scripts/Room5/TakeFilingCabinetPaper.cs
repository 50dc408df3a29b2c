using UnityEngine;

public class TakeFilingCabinetPaper : MonoBehaviour
{
		
			public Room5FileCabinet room5FilingCabinet;

	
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
					room5FilingCabinet.PickUpPaper ();
		}
}
