using UnityEngine;

public class BookshelfCallout : MonoBehaviour {

	public Room4Bookshelf room4Bookshelf;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Relays the click to room4Bookshelf, which must be assigned or this throws.
	/// </summary>
	public void MouseDown()
	{
		room4Bookshelf.ShowCallout();
	}
}
