using UnityEngine;

public class ClickPhoneButton : MonoBehaviour 
{
	public int buttonNum;
	public Room4Phone room4Phone;
	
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
		// Only buttonNum is sent; unlike the other buttons, no gameObject goes along.
		room4Phone.ClickButton(buttonNum);
	}
}
