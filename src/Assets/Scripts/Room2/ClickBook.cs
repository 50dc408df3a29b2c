using UnityEngine;

public class ClickBook : MonoBehaviour {
	public Room2MantleLeft room2MantleLeft;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Forwards a click on the book to the left-mantle controller.
	/// </summary>
	public void MouseDown () {
		room2MantleLeft.BookClicked();
	}
}
