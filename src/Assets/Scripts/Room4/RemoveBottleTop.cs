using UnityEngine;

public class RemoveBottleTop : MonoBehaviour {
	
	public Room4InspectSpiceBottle room4InspectSpiceBottle;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// Room4InspectSpiceBottle handles both removing the top and taking the sprig.
		room4InspectSpiceBottle.RemoveTop();
	}
}
