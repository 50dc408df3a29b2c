using UnityEngine;

public class ClickMissingStoveSwitch : MonoBehaviour 
{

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
		// Always shows the same callout; this class tracks no switch state.
		CalloutManager.instance.ShowCallout("A switch is missing.");
	}
}
