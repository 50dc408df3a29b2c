using UnityEngine;

public class PickUpStoolLeg : MonoBehaviour {

	public Room3Stool room3Stool;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Relays the click to room3Stool, which must be assigned or this throws.
	/// </summary>
	public void MouseDown () {
		room3Stool.PickUpLeg();
	}
}
