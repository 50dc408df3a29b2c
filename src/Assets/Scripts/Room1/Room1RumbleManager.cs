/*
 * Starts the flames loop and, on a timer that resets to a random 6 to 10 seconds, plays the room
 * boom only when no camera view is open and the game state is "game". ForceRumbleAnimReset freezes
 * the roomboom1 clip at its start.
 */
using UnityEngine;

public class Room1RumbleManager : MonoBehaviour {
	
	public Camera shakeCam;
	
	public float rumbleAnimationTimer = 5.0f;
	
	void Start () {
		AudioController.Play("FlamesLoop");
	}
	
	// Update is called once per frame
	void Update () {
		rumbleAnimationTimer -= Time.deltaTime;
		if(rumbleAnimationTimer <= 0) {
			if(GameManager.instance.camManagersList.Count == 0 && GameManager.instance.gameState == "game") {
				AudioController.Play("RoomBoom");
			}
			rumbleAnimationTimer = Random.Range(6.0f, 10.0f);
		}
	}
	
	public void RumbleComplete() {
		shakeCam.animation.Play("roomshake1");
	}
	
	public void ForceRumbleAnimReset() {
		shakeCam.animation["roomboom1"].time = 0f;
		shakeCam.animation["roomboom1"].speed = 0f;
	}
}
