/*
 * Click target for one chain that passes its chainNum and start object to ChainManager, once only.
 */
using UnityEngine;

public class ChainClick : MonoBehaviour {
	public int chainNum;
	public GameObject chainStart;
	public ChainManager chainManager;
	public bool chainPulled;

	void Start () {
	}
	
	void Update () {
	}
	
	void MouseDown() {
		// chainPulled makes each chain usable once, and chainAnimating blocks clicks while any
		// chain is still animating.
		if (!chainPulled && !chainManager.chainAnimating) {
			chainManager.PullChain(chainNum,chainStart);
			chainPulled = true;
		}
	}
	
	void OnMouseEnter () {
		GameManager.instance.SwapCursor("interact",true);
	}
	
	void OnMouseExit () {
		GameManager.instance.SwapCursor("pointer",true);
	}
}
