/*
 * Clears Room2Window.windowShaking at the end of the rattle animation, so OpenWindow accepts
 * clicks again.
 */
using UnityEngine;

public class WindowAnimationCallback : MonoBehaviour {
	public Room2Window room2Window;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void AnimComplete() {
		room2Window.windowShaking = false;
	}
}
