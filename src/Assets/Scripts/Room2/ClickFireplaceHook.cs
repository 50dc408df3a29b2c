/*
 * Forwards a click on the hook to Room2Mantle.UnscrewHook, and the HookUnscrewed call on to
 * Room2Mantle.HookUnscrewed.
 */
using UnityEngine;

public class ClickFireplaceHook : MonoBehaviour {
	public Room2Mantle room2Mantle;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void MouseDown() {
		room2Mantle.UnscrewHook();
	}
	
	public void HookUnscrewed() {
		room2Mantle.HookUnscrewed();
	}
}
