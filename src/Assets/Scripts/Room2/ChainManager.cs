/*
 * Plays a chain's pull animation and reverses the wheel window's spin, then locks out further
 * pulls until PullChainComplete clears chainAnimating.
 */
using UnityEngine;

public class ChainManager : MonoBehaviour {
	public bool chainAnimating;
	public GameObject wheelWindow;

	void Start () {
		chainAnimating = false;
	}
	
	void Update () {
	}
	
	public void PullChain(int chainNum, GameObject chainStart) {
		if (chainAnimating) {
			return;
		}
		else {
			AudioController.Play("ChainPull");
			chainStart.animation.Play();
			chainAnimating = true;
			WheelWindowRotate wheelWindowRotate = wheelWindow.GetComponent<WheelWindowRotate>();
			// Negating the value flips the wheel's direction, so each pull reverses the direction
			// set by the pull before it.
			wheelWindowRotate.speedyDirectionTurnyTurnTurn = -wheelWindowRotate.speedyDirectionTurnyTurnTurn;
			}
	}
	
	public void PullChainComplete() {
		chainAnimating = false;
	}
	
}
