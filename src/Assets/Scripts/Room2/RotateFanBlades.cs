/*
 * Spins this object about Y at rotationsPerMinute; 6 degrees per second is exactly one turn a
 * minute (360 / 60).
 */
using UnityEngine;

public class RotateFanBlades : MonoBehaviour {
	public float rotationsPerMinute;

	void Start () {
	
	}
	
	void Update () {
		transform.Rotate(0,6*rotationsPerMinute*Time.deltaTime,0);
	}
}
