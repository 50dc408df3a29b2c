using UnityEngine;

public class ClickStoveKnob : MonoBehaviour 
{
	public Room4StoveTop room4StoveTop;
	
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
		// Room4StoveTop handles both the knob and the stovepot.
		room4StoveTop.TurnKnob();
	}
}
