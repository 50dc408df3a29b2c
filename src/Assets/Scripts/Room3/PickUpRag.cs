using UnityEngine;

public class PickUpRag : MonoBehaviour {

	public Room3PaintCan room3PaintCan;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Relays the click to room3PaintCan, which must be assigned or this throws.
	/// </summary>
	public void MouseDown() {
		room3PaintCan.PickUpRag();
	}
}
