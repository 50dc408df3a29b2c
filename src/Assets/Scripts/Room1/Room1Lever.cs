/*
 * Controls a lever that hoists a wire and can hold a ring weight. Pulling tweens the lever down
 * and the wire to y 21; releasing tweens them back over 2 and 5 seconds, and LeverReset clears the
 * flags when the lever arrives. Inserting the weight pulls the lever and keeps it down, because
 * ExitCam only releases a lever with no weight in it. Taking the weight out lets the next exit
 * release the lever.
 */
using UnityEngine;

public class Room1Lever : CamManager {
	public GameObject lever;
	public GameObject leverWheel;
	public GameObject bulbWire;
	public GameObject brokenBulb;
	public bool leverDown;
	public bool leverAnimating;
	public bool bulbLowering;
	public bool weightInserted;
	public GameObject weight;
	public GameObject leverWeightTarget;
	
	public LightbulbManager lightbulbManager;
	public float leverTop;
	public float leverBottom;
	
	
	// Use this for initialization
	void Start () {
		leverAnimating = false;
		leverDown = false;
		bulbLowering = false;
		leverWeightTarget.collider.enabled = false;
		weightInserted = false;
		weight.SetActive(false);
		leverTop = lever.transform.position.y;
		// Lowest lever height is 0.55 under its starting y: a start of 3.0 gives 2.45.
		leverBottom = leverTop - 0.55f;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void TakeLever(){
		//If lamp is attached, take lever w/out unit
		if(lightbulbManager.bulbAttached){
			// With a bulb attached the weight is removed without giving an inventory item back.
			AudioController.Play("TakeRingUnit");
			weight.SetActive(false);
			weightInserted = false;
			return;
		}
		
		if(weightInserted){
			MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
			if(!cam.flashUI.VerifyInventoryRoom()){
				return;
			}
			AudioController.Play("TakeRingUnit");
			weight.SetActive(false);
			
			cam.flashUI.GetItem("weight");
			
			weightInserted = false;
			leverWeightTarget.collider.enabled = true;
		}
	}
	
	public void PullLever(){
		// A second pull is blocked until LeverReset clears leverDown.
		if(leverDown){
			return;
		}
		iTween.RotateTo(leverWheel, iTween.Hash("x", 390f, "time", 1f, "easetype", "EaseOutSine"));
		iTween.MoveTo(lever, iTween.Hash("y", leverBottom, "time", 1f, "easetype", "EaseOutSine", "oncomplete", "LeverPullComplete", "oncompletetarget", gameObject));
		iTween.MoveTo(bulbWire, iTween.Hash("y", 21f, "time", 0.1f, "easetype", "EaseOutSine"));
		AudioController.Play("LeverPull");
		leverDown = true;
		leverAnimating = true;
	}
	
	public void ReleaseLever(){
		iTween.RotateTo(leverWheel, iTween.Hash("x", 315f, "time", 2f, "easetype", "EaseOutSine"));
		iTween.MoveTo(lever, iTween.Hash("y", leverTop, "time", 2f, "easetype", "EaseOutSine", "oncomplete", "LeverReset", "oncompletetarget", gameObject));
		iTween.MoveTo(bulbWire, iTween.Hash("y", 34f, "time", 5f, "easetype", "EaseOutSine"));
		AudioController.Play("LeverRelease");
		bulbLowering = true;
		
		//Lever release - if already has a bulb attached, highlight number under glass
		if(lightbulbManager.bulbAttached){
			// A release with a bulb attached also reveals the hidden number.
			lightbulbManager.ShowHiddenNumber();
		}
	}
	
	public void LeverPullComplete(){
	}
	
	public void LeverReset(){
		leverAnimating = false;
		leverDown = false;
		bulbLowering = false;
	}
	public void InsertWeight(){
		weightInserted = true;
		weight.SetActive(true);
		AudioController.Play("RingAttach");
		brokenBulb.collider.enabled = true;
		// If the lever is already down PullLever returns early, so only the weight state changes.
		PullLever();
		leverWeightTarget.collider.enabled = false;
	}
	#region Cam Methods
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam() {
		if(!weightInserted){
			leverWeightTarget.collider.enabled = true;
		}
	}
	
	public override void ExitCam() {
		// The bulbLowering check keeps a release that is still running from being restarted.
		if(leverDown && !bulbLowering && !weightInserted){
			ReleaseLever();
		}
		leverWeightTarget.collider.enabled = false;	
	}
	#endregion
}
