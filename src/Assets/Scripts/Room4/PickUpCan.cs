using UnityEngine;

public class PickUpCan : MonoBehaviour {

	public Room4StoveDoorLeft room4StoveDoorLeft;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// The soup can is taken through Room4StoveDoorLeft, which also handles the door.
		room4StoveDoorLeft.TakeSoupCan();
	}
}
