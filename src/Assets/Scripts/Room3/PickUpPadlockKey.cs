using UnityEngine;

public class PickUpPadlockKey : MonoBehaviour {
	
	public Room3SoupCans room3SoupCans;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Relays the click to room3SoupCans, which must be assigned or this throws.
	/// </summary>
	public void MouseDown() {
		room3SoupCans.PickUpKey();
	}
}
