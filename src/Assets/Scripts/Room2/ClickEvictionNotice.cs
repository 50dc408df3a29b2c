using UnityEngine;

public class ClickEvictionNotice : MonoBehaviour {
	public Room2DoorBase room2DoorBase;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Clicking the notice asks the door base to pick it up.
	/// </summary>
	public void MouseDown() {
		room2DoorBase.PickUpEvictionNotice();
	}
}
