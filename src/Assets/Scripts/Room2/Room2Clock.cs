/*
 * Runs the clock puzzle seen through its own camera. Pressing a lever animates its arm, starts one
 * hand spinning and stops the other, then tests both hand angles right away. Each press therefore
 * stops the other hand where it is. When hand1 is near 270 and hand2 near 90, the hands snap into
 * place. The door then swings open, the eviction notice is consumed, and the clock disk becomes
 * takeable through TakeClockDisk.
 */
using UnityEngine;

public class Room2Clock : CamManager {

	public GameObject arm1;
	public GameObject arm2;
	public GameObject clockHand1;
	public GameObject clockHand2;
	public GameObject clockDoor;
	public GameObject clockDisk;
	public bool hand1Rotating;
	public bool hand2Rotating;
	public bool clockSet;
	public bool buttonAnimating;
	public bool clockDiskTaken;
	public Vector3 hand1Rotation;
	public Vector3 hand2Rotation;
	public GameObject calloutTarget;
	public GameObject evictionNotice;

	// Use this for initialization
	void Start () {
		clockSet = false;
		hand1Rotating = false;
		hand2Rotating = false;
		buttonAnimating = false;
		// hand1Rotation is applied as the first hand's starting pose. TestClockHands reads the
		// transforms' angles, not these fields.
		hand1Rotation = new Vector3 (-64, 0, 0);
		hand2Rotation = new Vector3 (0, 0, 0);
		clockDisk.collider.enabled = false;
		arm1.collider.enabled = false;
		arm2.collider.enabled = false;
		calloutTarget.collider.enabled = false;
		clockDiskTaken = false;
		clockHand1.transform.rotation = Quaternion.Euler (hand1Rotation);
	}
	
	// Update is called once per frame
	void Update () {
		// While spinning, hand1 turns 180 degrees per second and hand2 turns 190. The stored
		// rotation fields only step by 0.8 per frame and wrap at 360.
		if (hand1Rotating) {
			hand1Rotation.x += 0.8f;
			if(hand1Rotation.x > 360) {
				hand1Rotation.x = 0;
			}
			clockHand1.transform.Rotate (Time.deltaTime * 180, 0, 0);
		}
		if (hand2Rotating) {
			hand2Rotation.x -= 0.8f;
			if(hand2Rotation.x < -360) {
				hand2Rotation.x = 0;
			}
			clockHand2.transform.Rotate(Time.deltaTime * 190, 0, 0);
		}
	}

	public override void MouseDown() {
		GameManager.instance.SwitchCam (this);
	}
	
	public override void EnterCam() {
		// Before the clock is set, only the levers and callout are clickable. After it is set,
		// only the disk is.
		if (!clockSet) {
			arm1.collider.enabled = true;
			arm2.collider.enabled = true;
			calloutTarget.collider.enabled = true;
		} else {
			clockDisk.collider.enabled = true;
		}
	}
	
	/// <summary>
	/// Leaving this view disables every clickable part, so nothing reacts from other cameras.
	/// </summary>
	public override void ExitCam() {
		clockDisk.collider.enabled = false;
		arm1.collider.enabled = false;
		arm2.collider.enabled = false;
		calloutTarget.collider.enabled = false;
	}

	public void ClockButtonClick(int num, GameObject button) {
		// Presses are ignored mid-animation and after the puzzle is solved.
		if (buttonAnimating || clockSet) {
			return;
		}
		// Any number other than 1 is handled as the second lever.
		if (num == 1) {
			iTween.RotateBy(arm1, iTween.Hash("x", 0.12f, 
			                                  "time", 0.3f, 
			                                  "easetype", "linear",
			                                  "oncomplete", "ReleaseLever1", 
			                                  "oncompletetarget", gameObject));
		} else {
			iTween.MoveBy(arm2, iTween.Hash("y", -0.3f, 
			                                  "time", 0.3f, 
			                                  "easetype", "linear",
			                                  "oncomplete", "ReleaseLever2", 
			                                  "oncompletetarget", gameObject));
		}
		AudioController.Play ("ClockLever");
		if (num == 1) {
			hand1Rotating = true;
			hand2Rotating = false;
		} else {
			hand1Rotating = false;
			hand2Rotating = true;
		}
		buttonAnimating = true;
		// The test runs at the moment of the press. For example, if hand1 reads 270 and hand2
		// reads 90 when a lever is pressed, the puzzle is solved before either hand moves further.
		TestClockHands ();
	}

	/// <summary>
	/// Reverses the press by the same amount, so the arm ends where it began. Its completion clears
	/// buttonAnimating.
	/// </summary>
	public void ReleaseLever1 () {
		iTween.RotateBy(arm1, iTween.Hash("x", -0.12f, 
		                                  "time", 0.2f, 
		                                  "easetype", "linear",
		                                  "oncomplete", "ReleaseLeverComplete", 
		                                  "oncompletetarget", gameObject));
	}

	public void ReleaseLever2 () {
		iTween.MoveBy(arm2, iTween.Hash("y", 0.3f, 
		                                  "time", 0.2f, 
		                                  "easetype", "linear",
		                                  "oncomplete", "ReleaseLeverComplete", 
		                                  "oncompletetarget", gameObject));
	}

	public void ReleaseLeverComplete () {
		buttonAnimating = false;
	}

	public void TestClockHands() {
		int matches = 0;
		float angle1 = Mathf.Abs (clockHand1.transform.eulerAngles.x);
		float angle2 = Mathf.Abs(clockHand2.transform.eulerAngles.x);
		// Each hand must be within 10 degrees of its target, exclusive at both ends: 260 to 280
		// for hand1 and 80 to 100 for hand2.
		if (angle1>260 && angle1<280) {
			matches++;
		}
		if (angle2>80 && angle2<100) {
			matches++;
		}
		if(matches ==2 ) {
			clockSet = true;
			hand1Rotating = false;
			hand2Rotating = false;
			// Snaps both hands to their exact targets so the solved pose is precise.
			clockHand2.transform.eulerAngles = new Vector3(90, 0, 0);
			clockHand1.transform.eulerAngles = new Vector3(270, 0, 0);
			AudioController.Play ("ClockPuzzleComplete");
			iTween.RotateBy(clockDoor, iTween.Hash("y", -0.33, 
		                                  "time", 2f, 
		                                  "easetype", "EaseOutQuad",
		                                  "oncomplete", "DoorOpenComplete", 
		                                  "oncompletetarget", gameObject));
			calloutTarget.collider.enabled = false;
			clockDisk.collider.enabled = true;
			// The notice is used up from wherever it is: from the scene if still there, otherwise
			// from the inventory.
			if(evictionNotice.activeInHierarchy) {
				evictionNotice.SetActive (false);
			} else {
				MyCamera mc = FindObjectOfType (typeof(MyCamera)) as MyCamera;
				mc.flashUI.RemoveItem ("evictionnotice");
			}
		}
	}

	public void DoorOpenComplete() {

	}

	public void TakeClockDisk() {
		// check for open inventory space
		MyCamera mc = FindObjectOfType (typeof(MyCamera)) as MyCamera;
		// With a full inventory the disk stays in place and nothing changes.
		if (!mc.flashUI.VerifyInventoryRoom ()) {
			return;
		}
		clockDisk.SetActive (false);
		AudioController.Play ("TakeClockDisk");
		mc.flashUI.GetItem ("clockdisk");
		GameManager.instance.SwapCursor ("pointer");
		clockDisk.collider.enabled = false;
		clockDiskTaken = true;
	}
}
