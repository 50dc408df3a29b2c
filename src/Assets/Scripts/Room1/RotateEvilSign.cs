using UnityEngine;

public class RotateEvilSign : MonoBehaviour {

	public float rotationsPerMinute;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The factor 6 is 360 degrees divided by 60 seconds, so 10 rpm turns 60 degrees per
		// second.
		transform.Rotate( 0, 6.0f * rotationsPerMinute * Time.deltaTime, 0);
	}
}
