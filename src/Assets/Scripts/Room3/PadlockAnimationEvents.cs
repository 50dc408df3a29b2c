using UnityEngine;

public class PadlockAnimationEvents : MonoBehaviour {
	
	public Room3FreezerLock room3FreezerLock;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Both handlers only relay to room3FreezerLock, which must be assigned.
	/// </summary>
	public void PadlockAnimComplete () {
		room3FreezerLock.PadlockAnimComplete();
	}
	
	public void ReleaseLatch () {
		room3FreezerLock.ReleaseLatch();
	}
}
