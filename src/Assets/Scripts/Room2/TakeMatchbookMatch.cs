/*
 * Forwards a click on the match to Room2InspectMatchbook.TakeMatch.
 */
using UnityEngine;

public class TakeMatchbookMatch : MonoBehaviour {
	public Room2InspectMatchbook room2InspectMatchbook;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void MouseDown () {
		room2InspectMatchbook.TakeMatch();
	}
}
