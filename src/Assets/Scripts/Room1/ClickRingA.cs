using UnityEngine;

public class ClickRingA : MonoBehaviour {

	public Room1Ring1 room1Ring1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void MouseDown() {
		room1Ring1.RingClick ();
	}

	
	/// <summary>
	/// Clears Room1Ring1's animating flag once the ring animation ends.
	/// </summary>
	public void AnimationComplete() {
		room1Ring1.animating = false;
	}
}
