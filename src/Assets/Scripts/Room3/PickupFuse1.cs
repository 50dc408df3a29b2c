using UnityEngine;

public class PickupFuse1 : MonoBehaviour {

	public Room3FuseBoxBottom room3FuseBoxBottom;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Relays the click to room3FuseBoxBottom, which must be assigned or this throws.
	/// </summary>
	public void MouseDown () {
		room3FuseBoxBottom.PickUpFuse();
	}
}
