using UnityEngine;

public class PickUpSaw : MonoBehaviour {

	public Room3Suitcase room3Suitcase;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Relays the click to room3Suitcase, which must be assigned or this throws.
	/// </summary>
	public void MouseDown () {
		room3Suitcase.TakeSaw();
	}
}
