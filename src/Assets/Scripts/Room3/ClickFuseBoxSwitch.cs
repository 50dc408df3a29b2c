using UnityEngine;

public class ClickFuseBoxSwitch : MonoBehaviour {

	public Room3FuseBox room3FuseBox;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Click relay; the fuse box throws the switch and keeps its state.
	/// </summary>
	public void MouseDown() {
		room3FuseBox.ThrowSwitch();
	}
}
