/*
 * Camera view of the coffin. Sliding the lid open exposes a jaw target. InsertJaw uses up the
 * jawbone, and after one second StartSpeaking plays the head animation and the "Nagging" sound.
 * HeadAnimComplete then whips the head, rotates the arm back and shows the skeleton hand's
 * camTarget. Once the sound exists, its volume fades to startVolume on entering the view and to
 * 0.35 on leaving.
 */
using UnityEngine;

public class Room3CoffinLock : CamManager {
	public GameObject coffinLid;
	public bool coffinOpen;
	public GameObject jaw;
	public GameObject jawTarget;
	public bool jawAdded;
	public GameObject skeletonHead;
	public GameObject skeletonArm;
	public bool coffinScareTransition;
	public Room3SkeletonHand room3SkeletonHand;
	public bool skeletonHandRaised;
	public AudioObject naggingFX;
	public float startVolume;
	
	void Start () {
		jaw.SetActive(false);
		coffinLid.collider.enabled = false;
		jawTarget.collider.enabled = false;
		coffinOpen = false;
		jawAdded = false;
		coffinScareTransition = false;
		skeletonHandRaised = false;
		startVolume = 0.8f;
		
	}
	
	void Update () {
	}
	
	public void ClickSkeletonHead() {
		if (jawAdded) {
			CalloutManager.instance.ShowCallout("I can't! I can't look at it!");
		}
		else {
			CalloutManager.instance.ShowCallout("It's not HER! Leave me alone!");
		}
	}
	
	public void InsertJaw() {
		AudioController.Play("AttachJaw");
		AudioController.Play("EvilLaughter");
		jaw.SetActive(true);
		MyCamera _myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		_myCamera.flashUI.RemoveItem("jawbone");
		// naggingFX stays null until this delayed call runs, which is why EnterCam and ExitCam
		// check it before fading.
		Invoke("StartSpeaking",1f);
		jawAdded = true;
		skeletonHandRaised = true;
	}
	
	public void LowerSkeletonArm() {
		// 0.35 of a turn is 126 degrees over 2 seconds; HeadAnimComplete applies the opposite
		// -0.35.
		iTween.RotateBy(skeletonArm, iTween.Hash("x", 0.35f, "time", 2f, "easetype", "EaseOutQuad"));
	}
	
	public void StartSpeaking() {
		skeletonHead.animation.Play();
		naggingFX = AudioController.Play("Nagging");
	}
	
	public void HeadAnimComplete() {
		skeletonHead.animation.Play("skeletonheadwhip");
		// Reverses LowerSkeletonArm's rotation, but over 1 second instead of 2.
		iTween.RotateBy(skeletonArm, iTween.Hash("x", -0.35f, "time", 1f, "easetype", "EaseOutQuad"));
		room3SkeletonHand.camTarget.SetActive(true);
	}
	
	public void SlideCoffinLid() {
		AudioController.Play("CoffinLidSlide");
		// MoveTo slides the lid to world x 4.8, an absolute position and not an offset.
		iTween.MoveTo(coffinLid, iTween.Hash("x", 4.8f, "time", 1.6f, "easetype", "Linear"));
		// The lid can be slid only once, so its collider is turned off and the jaw target takes
		// over.
		coffinLid.collider.enabled = false;
		coffinOpen = true;
		jawTarget.collider.enabled = true;
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam() {
		if (!coffinOpen) {coffinLid.collider.enabled = true;}
		if (coffinOpen) {jawTarget.collider.enabled = true;}
		// No fade runs before the jaw is added or before StartSpeaking has created the sound.
		if (jawAdded && naggingFX != null) {
			FadeTo(startVolume);
		}
	}
	
	public override void ExitCam() {
		coffinLid.collider.enabled = false;
		jawTarget.collider.enabled = false;
		if (jawAdded && naggingFX != null) {
			FadeTo(0.35f);
		}
	}
	
	public void FadeTo(float target) {
		iTween.ValueTo(gameObject, iTween.Hash("from", naggingFX.volume, "to", target, "time", 0.8f, "onupdate", "UpdateFade"));
	}
	
	public void UpdateFade(float target) {
		naggingFX.volume = target;
	}
}
