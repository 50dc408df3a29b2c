using UnityEngine;

public class ClickCoffinLid : MonoBehaviour {

	public Room3CoffinLock room3CoffinLock;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Click relay; the coffin lock decides whether the lid slides.
	/// </summary>
	public void MouseDown() {
		room3CoffinLock.SlideCoffinLid();
	}
}
