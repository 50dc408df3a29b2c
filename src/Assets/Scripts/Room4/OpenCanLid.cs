using UnityEngine;

public class OpenCanLid : MonoBehaviour {
	
	public Room4TrashCan room4TrashCan;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// Lid clicks and the advertisement pickup both route to one Room4TrashCan.
		room4TrashCan.ClickTop();
	}
}
