using UnityEngine;

public class KitchenDoorCallout : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// Both the callout and the door bang are skipped while the tutorial runs.
		if(!GameManager.instance.tutorialRunning)
		{
			CalloutManager.instance.ShowCallout("Help! Where am I?! I can't get out!");
			AudioController.Play("BangDoor");
		}
	}
}
