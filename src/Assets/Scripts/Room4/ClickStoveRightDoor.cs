using UnityEngine;

public class ClickStoveRightDoor : MonoBehaviour 
{
	public Room4StoveDoorRight room4StoveDoorRight;
	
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
		// The same Room4StoveDoorRight also serves ClickRecipeBox for the box pickup.
		room4StoveDoorRight.ClickDoor();
	}
}
