using UnityEngine;

public class ElevatorShaftCallout : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// No callout while the tutorial runs, so clicks then do nothing.
		if(!GameManager.instance.tutorialRunning)
			CalloutManager.instance.ShowCallout("The elevator! Help! I'm falling!");
	}
}
