using UnityEngine;

public class RotateFuse : MonoBehaviour {

	public Room3FuseManager room3FuseManager;
	public GameObject myFuse;
	public bool facing;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void MouseDown () {
		// Passes myFuse so the manager knows which fuse to turn.
		room3FuseManager.RotateFuse(myFuse);
	}
}
