using UnityEngine;

public class DisplayBlockCallout : MonoBehaviour {

	public Room3Wheel room3Wheel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Click relay; the wheel view shows the callout only before the wheel is added.
	/// </summary>
	public void MouseDown() {
		room3Wheel.ShowWheelCallout();
	}
}
