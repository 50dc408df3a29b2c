using UnityEngine;

public class DVDButtonPress : MonoBehaviour {
	public Room2DVD room2DVD;
	/// <summary>
	/// Names the action sent to ButtonPress; the DVD controller interprets it.
	/// </summary>
	public string remoteFunction;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown() {
		room2DVD.ButtonPress(remoteFunction, gameObject);
	}
}
