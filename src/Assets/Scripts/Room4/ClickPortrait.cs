using UnityEngine;

public class ClickPortrait : MonoBehaviour {
	
	public Room4Photo1 room4Photo1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// Room4Photo1 owns the photo; Room4Table also changes it through PoisonPicture.
		room4Photo1.ClickPhoto();
	}
}
