using UnityEngine;

public class LiftFuse : MonoBehaviour {

	public Room3FuseManager room3FuseManager;
	public GameObject myFuse;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Hands its own fuse object to the manager, which handles the lift.
	/// </summary>
	void MouseDown() {
		room3FuseManager.LiftFuse(myFuse);
	}
}
