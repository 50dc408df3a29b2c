/*
 * Forwards a click to Room2Clock.ClockButtonClick along with this button's number and its own
 * GameObject.
 */
using UnityEngine;

public class ClockButtonClick : MonoBehaviour {
	public Room2Clock room2Clock;
	public int clockButtonNum;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void MouseDown() {
		room2Clock.ClockButtonClick(clockButtonNum, gameObject);
	}
}
