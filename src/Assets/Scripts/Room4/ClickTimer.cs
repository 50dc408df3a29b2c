using UnityEngine;

public class ClickTimer : MonoBehaviour {
	
	public Room4StoveTimer room4StoveTimer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// Timer clicks and the recipe box key both go to Room4StoveTimer.
		room4StoveTimer.ClickTimer();
	}
}
