/*
 * Forwards a click on the cane to Room2Radiator.TakeCane.
 */
using UnityEngine;

public class TakeCane : MonoBehaviour {
	public Room2Radiator room2Radiator;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void MouseDown () {
		room2Radiator.TakeCane();
	}
}
