using UnityEngine;

public class Room1BedHandle : MonoBehaviour {
	public Room1BedBolt room1BedBolt;
	public Room1MouseHoleD room1MouseHoleD;
	public GameObject bed;
	public bool bedLifted;
	
	void Start () {
		bedLifted = false;
	}
	
	public void PullBedHandle(){
		// Once the bed is lifted, further pulls are ignored, so it never rotates by another -0.25.
		if(bedLifted){
			return;
		}
		//Bed stays put while it is bolted down
		if(!room1BedBolt.boltUnlocked){
			AudioController.Play("WallRingWiggle");
			CalloutManager.instance.ShowCallout("The bed is bolted to the floor.");
			return;
		}
		AudioController.Play("LiftBed");
		iTween.RotateBy(bed, iTween.Hash("x", -0.25f, "time", 1.2f, "easetype", "EaseOutQuad"));
		//Lifted bed uncovers the mouse hole behind it
		room1MouseHoleD.camTarget.collider.enabled = true;
		bedLifted = true;
	}
}
