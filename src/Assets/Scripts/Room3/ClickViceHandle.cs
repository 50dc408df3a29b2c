using UnityEngine;

public class ClickViceHandle : MonoBehaviour {

	public Room3Vice room3Vice;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown() {
		room3Vice.ClickVice();
	}
	
	/// <summary>
	/// End event of the wiggle animation, forwarded to the vice.
	/// </summary>
	public void AnimationComplete(){
		room3Vice.WiggleAnimationComplete();
	}
}
