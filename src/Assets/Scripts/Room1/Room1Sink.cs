/*
 * Camera view of the sink, with its faucet, nozzle, bucket and water level. BucketToSink places
 * the bucket and raises translucent water, DrainSink lowers and fades the water and reveals the
 * winding key, and the pick-up methods move the bucket and key into inventory. TurnHandle toggles
 * the faucet and its looping sound. The rotating and nozzleAnimating flags block clicks until
 * their iTween callbacks fire.
 */
using UnityEngine;

public class Room1Sink : CamManager {
	
	public GameObject faucetWater;
	private bool rotating;
	private bool waterOn;
	public AudioObject waterLoop;
	
	public GameObject sinkBucket;
	public GameObject sinkBucketTarget;
	public GameObject sinkWater;
	public GameObject windingKey;
	public GameObject sinkNozzle;
	
	public bool sinkNozzleTurned;
	public bool nozzleAnimating;
	
	public bool waterAdded;
	public bool keyTaken;
	public bool emptyBucketTaken;
	public bool bucketInSink;
	
	void Start () {
		faucetWater.SetActive(false);
		sinkBucketTarget.collider.enabled = false;
		sinkBucket.SetActive(false);
		sinkWater.SetActive(false);
		
		nozzleAnimating = false;
		sinkNozzleTurned = false;
		
		waterAdded = false;
		windingKey.SetActive(false);
		keyTaken = false;
		emptyBucketTaken = false;
		bucketInSink = false;
	}
	
	public void PickUpEmptyBucket() {
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if(!cam.flashUI.VerifyInventoryRoom()) {
			return;
		}
		AudioController.Play("BucketFromWater");
		cam.flashUI.GetItem("emptybucket");
		sinkBucket.SetActive(false);
		GameManager.instance.SwapCursor("pointer");
		emptyBucketTaken = true;
		bucketInSink = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public void PickUpWindingKey() {
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if(!cam.flashUI.VerifyInventoryRoom()) {
			return;
		}
		AudioController.Play("TakeWindingKey");
		cam.flashUI.GetItem("windingkey");
		windingKey.SetActive(false);
		GameManager.instance.SwapCursor("pointer");
		keyTaken = true;
	}
	
	public void TurnNozzle() {
		// The nozzle cannot turn while it is animating or while the bucket sits in the sink.
		if(nozzleAnimating || sinkBucket.activeSelf) {
			return;
		}
		AudioController.Play("SinkNozzle");
		nozzleAnimating = true;
		if(!sinkNozzleTurned) {
			// RotateTo sets an absolute angle, so the nozzle toggles between -19 and 0 degrees on
			// y instead of accumulating.
			iTween.RotateTo(sinkNozzle, iTween.Hash("y", -19f, "time", 0.3f, "easetype", "EaseOutSine", "oncomplete", "TurnNozzleComplete", "oncompletetarget", this.gameObject));
			sinkNozzleTurned = true;
		}
		else {
			iTween.RotateTo(sinkNozzle, iTween.Hash("y", 0f, "time", 0.3f, "easetype", "EaseOutSine", "oncomplete", "TurnNozzleComplete", "oncompletetarget", this.gameObject));
			sinkNozzleTurned = false;
		}
	}
	
	public void TurnNozzleComplete() {
		nozzleAnimating = false;
	}
	
	public void BucketToSink() {
		sinkBucket.SetActive(true);
		AudioController.Play("BucketToSink");
		sinkWater.SetActive(true);
		// If the nozzle is still straight when the bucket goes in, it is turned to -19 first, so
		// sinkNozzleTurned stays accurate.
		if(!sinkNozzleTurned) {
			AudioController.Play("SinkNozzle");
			iTween.RotateTo(sinkNozzle, iTween.Hash("y", -19f, "time", 0.3f, "easetype", "EaseOutSine", "oncomplete", "TurnNozzleComplete", "oncompletetarget", this.gameObject));
			sinkNozzleTurned = true;
		}
		sinkBucketTarget.collider.enabled = false;
		// Swaps the drop target for the bucket's own collider, so the bucket itself becomes
		// clickable.
		sinkBucket.collider.enabled = true;
		iTween.MoveBy(sinkWater, iTween.Hash("y", 0.9f, "time", 2f, "easetype", "EaseOutSine", "oncomplete", "WaterRiseComplete", "oncompletetarget", this.gameObject));
		// Over the same 2 seconds, the water rises 0.9 units and its alpha climbs linearly from
		// 0.2 to 0.95 through SetWaterAlpha.
		iTween.ValueTo(this.gameObject, iTween.Hash("from", 0.2f, "to", 0.95f, "time", 2f, "easetype", "linear", "onupdate", "SetWaterAlpha"));
		waterAdded = true;
		bucketInSink = true;
	}
	
	public void SetWaterAlpha(float newAlpha) {
		// Only alpha changes; each material keeps its red, green and blue.
		foreach(Material m in sinkWater.renderer.materials) {
			m.color = new Color(m.color.r, m.color.g, m.color.b, newAlpha);
		}
	}
	
	public void WaterRiseComplete() {
		
	}
	
	public void DrainSink() {
		sinkWater.SetActive(true);
		// Draining drops the water 0.75 of the 0.9 units it rose and fades alpha from 0.8 to 0.
		iTween.MoveBy(sinkWater, iTween.Hash("y", -0.75f, "time", 2f, "easetype", "EaseOutSine", "oncomplete", "WaterRiseComplete", "oncompletetarget", this.gameObject));
		iTween.ValueTo(this.gameObject, iTween.Hash("from", 0.8f, "to", 0f, "time", 2f, "easetype", "linear", "onupdate", "SetWaterAlpha"));
		sinkBucketTarget.collider.enabled = false;
		windingKey.SetActive(true);
	}
	
	public void TurnHandle(GameObject handle, float rotationAmt, float rotateTime) {
		// Clicks are ignored until RotateComplete clears rotating; turning off rotates by
		// -rotationAmt, so the handle returns to where it started.
		if(!rotating) {
			AudioController.Play("SinkHandle");
			rotating = true;
			if(waterOn) {
				faucetWater.SetActive(false);
				waterOn = false;
				iTween.RotateBy(handle, iTween.Hash("y", -rotationAmt, "time", rotateTime, "easetype", "EaseOutQuad", "oncomplete", "RotateComplete", "oncompletetarget", this.gameObject));
				waterLoop.Stop();
			}
			else {
				faucetWater.SetActive(true);
				waterOn = true;
				iTween.RotateBy(handle, iTween.Hash("y", rotationAmt, "time", rotateTime, "easetype", "EaseOutQuad", "oncomplete", "RotateComplete", "oncompletetarget", this.gameObject));
				PlayWaterLoop(false);
			}
		}
	}
	
	void RotateComplete() {
		rotating = false;
	}
	
	public void PlayWaterLoop(bool fade) {
		// Does nothing while the faucet is off; a loop that is already playing is stopped first,
		// so loops don't stack.
		if(!waterOn) {
			return;
		}
		if(waterLoop != null && waterLoop.IsPlaying()) {
			waterLoop.Stop();
		}
		waterLoop = AudioController.Play("FaucetLoop");
		if(fade) {
			waterLoop.FadeIn(0.5f);
		}
	}
	
	public override void EnterCam () {
		PlayWaterLoop(true);
		
		// The bucket target reopens on re-entry only before water has been added.
		if(!waterAdded) {
			sinkBucketTarget.collider.enabled = true;
		}
		if(windingKey.activeSelf) {	// Water is being drained, the bucket target stays locked out
			sinkBucketTarget.collider.enabled = false;
		}
	}
	
	public override void ExitCam () {
		if(waterLoop != null && waterLoop.IsPlaying()) {
			// The loop is stopped with a 0.5-second fade.
			waterLoop.Stop(0.5f);
		}
		sinkBucketTarget.collider.enabled = false;
	}
}
