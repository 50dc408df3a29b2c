using UnityEngine;

public class PickUpCoin : MonoBehaviour {

	public Room1Pillow room1Pillow;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MouseDown() {
		// Only forwards the click, since this component holds no state.
		room1Pillow.PickUpCoin ();
	}
}
