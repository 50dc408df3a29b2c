using UnityEngine;

public class PickupBucket : MonoBehaviour {

	public Room1MouseHoleB room1MouseHoleB;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void MouseDown() {
		// This method is private, so other classes can reach it only by name.
		room1MouseHoleB.TakeBucket ();
	}
}
