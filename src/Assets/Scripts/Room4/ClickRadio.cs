using UnityEngine;

public class ClickRadio : MonoBehaviour 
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
		// Fixed message only; nothing about the radio is changed here.
		CalloutManager.instance.ShowCallout("It won't turn off!");
	}
}
