using UnityEngine;

public class PickUpSprout : MonoBehaviour {
	
	public Room4Refrigerator room4Refrigerator;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// The sprout is taken through Room4Refrigerator; that reference must be set.
		room4Refrigerator.TakeSprout();
	}
}
