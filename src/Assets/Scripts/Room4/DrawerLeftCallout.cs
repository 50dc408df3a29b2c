using UnityEngine;

public class DrawerLeftCallout : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// Shows fixed text only; no item or state changes here.
		CalloutManager.instance.ShowCallout("Just a bunch of old tableware.");
	}
}
