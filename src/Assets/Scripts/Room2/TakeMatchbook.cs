/*
 * Forwards a click on the matchbook to Room2FireplaceRight.PickUpMatchbook.
 */
using UnityEngine;

public class TakeMatchbook : MonoBehaviour {
	public Room2FireplaceRight room2FireplaceRight;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void MouseDown () {
		room2FireplaceRight.PickUpMatchbook();
	}
}
