using UnityEngine;

public class PickUpPhoto : MonoBehaviour {

	public Room3SuitcaseZoom room3SuitcaseZoom;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Relays the click to room3SuitcaseZoom, which must be assigned or this throws.
	/// </summary>
	public void MouseDown() {
		room3SuitcaseZoom.TakePhoto();
	}
}
