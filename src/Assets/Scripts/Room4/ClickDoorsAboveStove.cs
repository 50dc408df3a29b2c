using UnityEngine;

public class ClickDoorsAboveStove : MonoBehaviour {
	
	public Room4AboveStove room4AboveStove;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// room4AboveStove must be assigned in the Inspector, or the click throws.
	/// </summary>
	public void MouseDown()
	{
		room4AboveStove.ClickDoor();
	}
}
