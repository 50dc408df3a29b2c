using UnityEngine;

public class ClickWindowHandle : MonoBehaviour {

	public Room4Window room4Window;
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void MouseDown()
	{
		// Opening goes through Room4Window, which also handles the package pickup.
		room4Window.OpenWindow();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
