using UnityEngine;

public class ClickMicButton : MonoBehaviour 
{
	public Room4Microwave room4Microwave;
	public int buttonNum;
	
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
		// buttonNum is set per instance, and the pressed object is passed along.
		room4Microwave.PushButton(buttonNum, gameObject);
	}
}
