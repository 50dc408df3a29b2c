using UnityEngine;

public class SlideCutterBlade : MonoBehaviour {
	
	public Room3InspectBoxCutter room3InspectBoxCutter;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Relays the click to room3InspectBoxCutter, which must be assigned or this throws.
	/// </summary>
	public void MouseDown() {
		room3InspectBoxCutter.SlideBlade();
	}
}
