using UnityEngine;

public class ClickWindowCallout : MonoBehaviour {
	
	public Room4Window room4Window;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// Calls ClickWindow; the handle, not this, is what calls OpenWindow.
		room4Window.ClickWindow();
	}
}
