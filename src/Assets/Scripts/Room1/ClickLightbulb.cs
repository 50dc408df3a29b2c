using UnityEngine;

public class ClickLightbulb : MonoBehaviour {

	public LightbulbManager lightbulbManager;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void MouseDown() {		
		lightbulbManager.UnscrewBulb();		
	}

	/// <summary>
	/// Forwards the end of the unscrew animation so the manager can hide the bulb.
	/// </summary>
	public void UnscrewAnimationComplete() {
		lightbulbManager.UnscrewAnimationComplete();
	}

	void OnMouseEnter() {
		GameManager.instance.SwapCursor ("interact");
	}
	
	void OnMouseExit() {
		GameManager.instance.SwapCursor ("pointer");
	}
}
