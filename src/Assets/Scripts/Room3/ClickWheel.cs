using UnityEngine;

public class ClickWheel : MonoBehaviour {

	public Room3Vice room3Vice;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Click relay; the vice component handles clicks on the wheel.
	/// </summary>
	public void MouseDown() {
		room3Vice.ClickWheel();
	}
}
