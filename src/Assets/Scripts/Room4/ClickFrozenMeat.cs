using UnityEngine;

public class ClickFrozenMeat : MonoBehaviour {

	public Room4FreezerInterior room4FreezerInterior;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// Meat pickup is handled by Room4FreezerInterior, not by this object.
		room4FreezerInterior.TakeMeat();
	}

}
