using UnityEngine;

public class ClickStoveLeftDoor : MonoBehaviour 
{
	public Room4StoveDoorLeft room4StoveDoorLeft;
	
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
		// Room4StoveDoorLeft handles this door and taking the soup can.
		room4StoveDoorLeft.ClickDoor();
	}
}
