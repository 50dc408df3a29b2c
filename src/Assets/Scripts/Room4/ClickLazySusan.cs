using UnityEngine;

public class ClickLazySusan : MonoBehaviour {
	
	public Room4AboveSink room4AboveSink;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		print("asdf");
		// Room4AboveSink handles turning, and also the doors and spice pickup.
		room4AboveSink.TurnLazySusan();
	}
}
