using UnityEngine;

public class ClickStoveDrawerLeft : MonoBehaviour 
{
	public Room4StoveDrawerLeft room4StoveDrawerLeft;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void MouseDown()
	{
		// Drawer clicks and the knife pickup both go to Room4StoveDrawerLeft.
		room4StoveDrawerLeft.ClickDrawer();
	}
}
