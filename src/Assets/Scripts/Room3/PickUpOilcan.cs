using UnityEngine;

public class PickUpOilcan : MonoBehaviour {

	public Room3Box room3Box;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Relays the click to room3Box, which must be assigned or this throws.
	/// </summary>
	public void MouseDown() {
		room3Box.PickUpOilcan();
	}
}
