/*
 * Lets the pillow be cut open once, and only while this camera view is active. Cutting plays its
 * animation, reveals the hidden item and uses up the "scalpal" item; a repeat attempt just returns
 * the held item.
 */
using UnityEngine;

public class Room6Pillow : CamManager {
	public GameObject pillow;
	public GameObject hiddenItem;
	public bool pillowCut;
	
	void Start () {
		pillow.collider.enabled = false;
		hiddenItem.SetActive(false);
		pillowCut = false;
	}
	
	public void CutOpenPillow() {
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if(pillowCut) {
			myCam.flashUI.ReturnInventoryItem();
			return;
		}
		AudioController.Play("CutPillow");
		pillow.animation.Play();
		hiddenItem.SetActive(true);
		pillowCut = true;
		myCam.flashUI.RemoveItem("scalpal");
	}
	
	#region Cam Methods
	public override void EnterCam() {
		pillow.collider.enabled = true;
	}
	
	public override void ExitCam() {
		pillow.collider.enabled = false;
	}
	#endregion
}
