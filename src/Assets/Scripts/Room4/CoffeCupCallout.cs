using UnityEngine;

public class CoffeCupCallout : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public void MouseDown()
	{
		// Always shows the same callout; this class keeps no state between clicks.
		CalloutManager.instance.ShowCallout("A lone coffee cup sits upon the table.");
	}
}
