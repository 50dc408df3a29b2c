using UnityEngine;

public class ClickCleanerTop : MonoBehaviour {

	public Room3InspectCleaner room3InspectCleaner;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Click relay; the cleaner inspection view decides what a click on the top does.
	/// </summary>
	public void MouseDown() {
		room3InspectCleaner.ClickTop();
	}
}
