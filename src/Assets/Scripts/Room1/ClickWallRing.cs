/*
 * Plays a wiggle sound and animation when clicked, and ignores further clicks until the animation
 * reports back through AnimationComplete.
 */
using UnityEngine;

public class ClickWallRing : MonoBehaviour {

	public bool animating;

	// Use this for initialization
	void Start () {
		animating = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void MouseDown() {
		// Blocks re-triggering while the wiggle is still playing.
		if(animating) {
			return;
		}
		AudioController.Play ("WallRingWiggle");
		gameObject.animation.Play();
		animating = true;
	}

	
	public void AnimationComplete() {
		animating = false;
	}

	void OnMouseEnter() {
		GameManager.instance.SwapCursor ("interact");
	}
	
	void OnMouseExit() {
		GameManager.instance.SwapCursor ("pointer");
	}
}
