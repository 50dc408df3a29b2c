using UnityEngine;

public class MouseKeyAnimationListener : MonoBehaviour {

	public Room1InspectMouse room1InspectMouse;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Both handlers are empty, so calling them has no effect.
	/// </summary>
	public void KeyAnimationEvent() {

	}

	public void KeyWindComplete() {
	}
}
