using UnityEngine;

/// <summary>
/// Relays the lock animation's completion to the linked keyhole controller.
/// </summary>
public class FileCabinetLockEvents : MonoBehaviour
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
		
		
		public void AnimationComplete () {
					room5FileCabinetKeyhole.AnimationComplete ();
		}

		

}
