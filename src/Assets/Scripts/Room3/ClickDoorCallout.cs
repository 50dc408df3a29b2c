using UnityEngine;

public class ClickDoorCallout : MonoBehaviour {

	public Room3FuseBox room3FuseBox;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown() {
		// Only shows a callout; the text depends on whether the fuse box lit the stairs.
		if(room3FuseBox.stairsLit)
		{
			CalloutManager.instance.ShowCallout("Broken steps keep me from the door.");

		} else {
			CalloutManager.instance.ShowCallout("The lights are off above the stairs.");
		}
	}
}
