/*
 * Handles the bed view. Clicking the pillow plays its slide animation once, uncovering a coin that
 * PickUpCoin moves into the inventory when there is room. EnterCam and ExitCam swap the lift-bed
 * target for the pillow and bolt targets.
 */
using UnityEngine;

public class Room1Pillow : CamManager {
	public GameObject pillow;
	public bool pillowMoved;
	public GameObject boltTarget;
	public GameObject liftBedHitTarget;
	public bool coinTaken;
	public GameObject coin;
	// Use this for initialization
	void Start () {
		pillow.collider.enabled = false;
		boltTarget.collider.enabled = false;
		coinTaken = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void PickUpCoin(){
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if(!cam.flashUI.VerifyInventoryRoom()){
			return;
		}
		AudioController.Play("GenericPickup");
		cam.flashUI.GetItem("coin");
		coin.SetActive(false);
		coinTaken = true;
	}
	
	public void PillowClick(){
		pillow.animation.Play();
		GameManager.instance.SwapCursor("pointer", true);
		pillow.collider.enabled = false;
		// pillowMoved is not reset in Start, so it keeps its serialized value, false by default;
		// once it is set, EnterCam no longer makes the pillow clickable.
		pillowMoved = true;
		AudioController.Play("SlidePillow");
		
	}
	
	#region Cam Methods
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam() {
		print ("room1pillowenter");
		if(!pillowMoved){
			pillow.collider.enabled = true;
		}
		boltTarget.collider.enabled = true;
		liftBedHitTarget.collider.enabled = false;
	}
	
	
	public override void ExitCam() {
		pillow.collider.enabled = false;
		boltTarget.collider.enabled = false;
		liftBedHitTarget.collider.enabled = true;
		print ("room1pillowexit");
	}
	#endregion
}
