using UnityEngine;

public class SkeletonHeadEvents : MonoBehaviour {

	public Room3CoffinLock room3CoffinLock;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Relays the callback to room3CoffinLock, which must be assigned.
	/// </summary>
	public void HeadAnimComplete () {
		room3CoffinLock.HeadAnimComplete();
	}
}
