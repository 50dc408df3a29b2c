using UnityEngine;

/// <summary>
/// Forwards clicks to Room5FileCabinet to open the cabinet.
/// </summary>
public class OpenFilingCabinet : MonoBehaviour
{
		
			public Room5FileCabinet room5FileCabinet;

	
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
					room5FileCabinet.OpenFilingCabinet ();
		}
}
