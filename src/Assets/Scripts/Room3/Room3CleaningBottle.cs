/*
 * Camera view holding a baseball and a cleaner bottle, each of which can be picked up into the
 * inventory. Their colliders are on only inside this view. When the view is left after both items
 * are taken, its camTarget is hidden.
 */
using UnityEngine;

public class Room3CleaningBottle : CamManager {
	public GameObject baseball;
	public GameObject cleaner;
	public int numItemsTaken;
	public bool baseballTaken;
	public bool cleanerTaken;

	void Start () {
		baseball.collider.enabled = false;
		cleaner.collider.enabled = false;
		numItemsTaken = 0;
		baseballTaken = false;
		cleanerTaken = false;
		
	}
	
	void Update () {
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public void PickUpCleaner() {
		
		MyCamera _myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if (!_myCamera.flashUI.VerifyInventoryRoom()) {
			return;
		}
		
		AudioController.Play("PickUpBottle");
		_myCamera.flashUI.GetItem("cleaner");
		cleaner.SetActive(false);
		// numItemsTaken reaches 2 only after both pickups; ExitCam checks for that value.
		numItemsTaken ++;
		cleanerTaken = true;
	}
	
	public void PickUpBaseball() {
		
		MyCamera _myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if (!_myCamera.flashUI.VerifyInventoryRoom()) {
			return;
		}
		
		AudioController.Play("PickUpScrewdriver");
		_myCamera.flashUI.GetItem("baseball");
		baseball.SetActive(false);
		numItemsTaken ++;
		baseballTaken = true;
	}
	
	public override void EnterCam() {
		// A taken item's object is already inactive, so turning its collider on does not make it
		// clickable again.
		baseball.collider.enabled = true;
		cleaner.collider.enabled = true;
	}
	
	public override void ExitCam() {
		baseball.collider.enabled = false;
		cleaner.collider.enabled = false;
		if (numItemsTaken == 2) {
			camTarget.SetActive(false);
		}
	}
}
