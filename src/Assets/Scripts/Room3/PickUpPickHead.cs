using UnityEngine;

public class PickUpPickHead : MonoBehaviour {

	public Room3Floor room3Floor;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Relays the click to room3Floor, which must be assigned or this throws.
	/// </summary>
	public void MouseDown() {
		room3Floor.PickUpPickHead();
	}
}
