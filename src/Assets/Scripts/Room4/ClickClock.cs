using UnityEngine;

public class ClickClock : MonoBehaviour {
	
	public Room4Clock room4Clock;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// room4Clock must be set in the Inspector, or a click throws NullReferenceException.
	/// </summary>
	public void MouseDown()
	{
		room4Clock.ClickClock();
	}
}
