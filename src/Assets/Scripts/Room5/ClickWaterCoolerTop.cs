using UnityEngine;

/// <summary>
/// Forwards clicks on the cooler top to the linked Room5WaterCooler.
/// </summary>
public class ClickWaterCoolerTop : MonoBehaviour
{
		public Room5WaterCooler room5WaterCooler;
	
		// Use this for initialization
		void Start ()
		{
	
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
				room5WaterCooler.ClickWaterCoolerTop ();
		}
}
