/*
 * Drain view on the floor: the bolt must be removed with the coin before the drain plate can slide
 * off. Both flags persist across visits. EnterCam re-enables only the parts not yet removed, while
 * ExitCam turns both colliders off.
 */
using UnityEngine;

public class Room1DrainFloor : CamManager {
	public GameObject drainBolt;
	public GameObject drainPlate;
	public bool boltRemoved;
	public bool drainRemoved;
	
	void Start () {
		drainBolt.collider.enabled = false;
		drainPlate.collider.enabled = false;
		boltRemoved = false;
		drainRemoved = false;
	}
	
	//Coin dropped on the drain bolt (GameManager.TestItemCollision, tag DrainBolt), used as a screwdriver
	public void RemoveBolt(){
		AudioController.Play("RingBolt");
		iTween.RotateBy(drainBolt, iTween.Hash("y", 2f, "time", 1f, "easetype", "EaseOutQuad"));
		// The collider goes off right away, so the removed bolt stops answering raycasts. EnterCam
		// also skips it once boltRemoved is set.
		drainBolt.collider.enabled = false;
		boltRemoved = true;
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		myCam.flashUI.RemoveItem("coin");
	}
	
	public void RemoveDrainPlate(){
		if(drainRemoved){
			return;
		}
		if(!boltRemoved){
			AudioController.Play("DiskRattle");
			CalloutManager.instance.ShowCallout("The drain plate is bolted down.");
			return;
		}
		AudioController.Play("RemoveLid");
		iTween.MoveBy(drainPlate, iTween.Hash("x", 1f, "time", 0.6f, "easetype", "EaseOutQuad"));
		drainPlate.collider.enabled = false;
		drainRemoved = true;
	}
	
	#region Cam Methods
	public override void EnterCam() {
		if(!boltRemoved){
			drainBolt.collider.enabled = true;
		}
		if(!drainRemoved){
			drainPlate.collider.enabled = true;
		}
	}
	
	public override void ExitCam() {
		drainBolt.collider.enabled = false;
		drainPlate.collider.enabled = false;
	}
	#endregion
}
