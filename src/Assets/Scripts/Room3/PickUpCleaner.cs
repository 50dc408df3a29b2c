using UnityEngine;

public class PickUpCleaner : MonoBehaviour {

	public Room3CleaningBottle room3CleaningBottle;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Relays the click to room3CleaningBottle, which must be assigned or this throws.
	/// </summary>
	public void MouseDown() {
		room3CleaningBottle.PickUpCleaner();
	}
}
