/*
 * Forwards a click on the remote to Room2FireplaceLeft.PickUpRemote.
 */
using UnityEngine;

public class TakeRemote : MonoBehaviour {
	public Room2FireplaceLeft room2FireplaceLeft;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void MouseDown () {
		room2FireplaceLeft.PickUpRemote();
	}
}
