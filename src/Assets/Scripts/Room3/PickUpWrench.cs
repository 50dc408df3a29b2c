using UnityEngine;

public class PickUpWrench : MonoBehaviour {

	public Room3FloorWrench room3FloorWrench;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Both the click and the animation callback go to room3FloorWrench.
	/// </summary>
	public void MouseDown () {
		room3FloorWrench.PickUpWrench();
	}
	
	public void WrenchAnimComplete() {
		room3FloorWrench.WrenchAnimComplete();
	}
}
