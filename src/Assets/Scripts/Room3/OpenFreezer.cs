using UnityEngine;

public class OpenFreezer : MonoBehaviour {
	
	public Room3FreezerRight room3FreezerRight;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Relays the click to room3FreezerRight, which must be assigned or this throws.
	/// </summary>
	public void MouseDown () {
		room3FreezerRight.ClickFreezerLid();
	}
}
