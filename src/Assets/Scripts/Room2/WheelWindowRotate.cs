using UnityEngine;

public class WheelWindowRotate : MonoBehaviour {

	public int speedyDirectionTurnyTurnTurn;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		// The sign of this value sets the direction, and it is in degrees per second about X.
		transform.Rotate(Time.deltaTime * speedyDirectionTurnyTurnTurn, 0, 0);
	}
}
