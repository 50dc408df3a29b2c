/*
 * Passes a click with this chain's number and object to ChainManager.PullChain, plays the chain's
 * own animation, relays PullComplete back to the manager, and swaps the cursor on hover.
 */
using UnityEngine;

public class ClickChain : MonoBehaviour {
	
	public ChainManager chainManager;
	public int chainNum;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void MouseDown () {
		chainManager.PullChain(chainNum, this.gameObject);
		this.gameObject.animation.Play();
	}
	
	public void PullComplete() {
		chainManager.PullChainComplete();
	}
	
	void OnMouseEnter() {
		GameManager.instance.SwapCursor("interact");
	}
	void OnMouseExit() {
		GameManager.instance.SwapCursor("pointer");
	}
}
