using UnityEngine;

public class CameraAnimationListener : MonoBehaviour {
	
	public Room1RumbleManager room1RumbleManager;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Relays rumble end to the manager, which then plays the shake clip.
	/// </summary>
	public void RumbleComplete() {
		room1RumbleManager.RumbleComplete();
	}
}
