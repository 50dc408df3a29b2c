using UnityEngine;

public class ClickInspectKey : MonoBehaviour {

	public Room1InspectKey room1InspectKey;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unity calls OnMouseDown itself when this object's collider is clicked.
	/// </summary>
	public void OnMouseDown() {
		print ("key box clicked");
		room1InspectKey.KeyBoxClicked();
	}
}
