/*
 * Forwards a click on the brick to Room2Fireplace.DropBrick, and the end of its animation to
 * EnableTakeBrick.
 */
using UnityEngine;

public class ClickBrick : MonoBehaviour {
	public Room2Fireplace room2Fireplace;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void MouseDown() {
		room2Fireplace.DropBrick();
	}
	
	public void AnimationComplete() {
		room2Fireplace.EnableTakeBrick();
	}
}
