using UnityEngine;

public class PickUpCookingPan : MonoBehaviour {
	
	public Room4StoveTop room4StoveTop;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// Calls ClickStovepot on Room4StoveTop, the same object that turns the knob.
		room4StoveTop.ClickStovepot();
	}
}
