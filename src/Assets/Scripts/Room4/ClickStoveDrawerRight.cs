using UnityEngine;

public class ClickStoveDrawerRight : MonoBehaviour 
{
	public Room4StoveDrawerRight room4StoveDrawerRight;
	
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
		// room4StoveDrawerRight must be set in the Inspector, or the click throws.
		room4StoveDrawerRight.ClickDrawer();
	}
}
