/*
 * Handles an event from the ball-throw animation by starting the wrench animation on
 * Room3TopShelf.
 */
using UnityEngine;

public class BallThrowAnimEvents : MonoBehaviour {
	public Room3TopShelf room3TopShelf;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void TriggerWrench() {
		print("trigger wrench");
		room3TopShelf.TriggerWrenchAnimation();
	}
}
