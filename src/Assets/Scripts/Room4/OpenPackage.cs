using UnityEngine;

public class OpenPackage : MonoBehaviour {
	
	public Room4InspectPackage room4InspectPackage;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// Room4InspectPackage handles both opening the box and taking the switch.
		room4InspectPackage.OpenBox();
	}
}
