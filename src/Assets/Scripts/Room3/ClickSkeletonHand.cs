using UnityEngine;

public class ClickSkeletonHand : MonoBehaviour {

	public Room3SkeletonHand room3SkeletonHand;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Click relay; the skeleton hand view handles taking the lever.
	/// </summary>
	public void MouseDown() {
		room3SkeletonHand.ClickHand();
	}
}
