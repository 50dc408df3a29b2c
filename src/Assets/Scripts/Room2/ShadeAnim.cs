/*
 * Relays the shade animation's events to Room2Window: ShadeStop freezes the shade and ResetShade
 * clears its busy flag.
 */
using UnityEngine;

public class ShadeAnim : MonoBehaviour {
	public Room2Window room2Window;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void ShadeStop() {
		room2Window.ShadeStop();
	}
	
	public void ResetShade() {
		room2Window.ResetAnim();
	}
}
