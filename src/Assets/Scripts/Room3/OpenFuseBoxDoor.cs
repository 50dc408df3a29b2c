using UnityEngine;

public class OpenFuseBoxDoor : MonoBehaviour {
	
	public Room3FuseboxWide room3FuseboxWide;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Relays the click to room3FuseboxWide, which must be assigned or this throws.
	/// </summary>
	public void MouseDown () {
		room3FuseboxWide.OpenFuseDoor();
	}
}
