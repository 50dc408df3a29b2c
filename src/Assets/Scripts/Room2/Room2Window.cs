/*
 * Runs the room's window. Clicking it rattles the window, and the shade can be pulled and stopped
 * partway. Two hits smash the pane, swapping its material and revealing a glass shard to take. It
 * also sets the volume of the outdoor wind loop, which fades as the camera enters or leaves this
 * view. ShadeAnim and WindowAnimationCallback call back from animation events to clear shadeAnim
 * and windowShaking. The fades are iTween tweens that call UpdateFade on each step.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room2Window : CamManager {
	public bool shadeAnim;
	public bool shadeUp;
	public GameObject shade;
	public GameObject window;
	public bool windowShaking;
	public GameObject windowPane;
	public List<Material> windowMatList;
	/// <summary>
	/// Hits landed so far, from 0 to 2; reaching 2 is what breaks the window.
	/// </summary>
	int windowSmashNum;
	public GameObject glassShard;
	public bool windowBroken;
	public AudioObject exteriorSFX;
	public float startVolume;
	public bool glassTaken;
	
	void Start () {
		shadeAnim = false;
		shadeUp = true;
		windowShaking = false;
		windowSmashNum = 0;
		glassShard.SetActive(false);
		windowBroken = false;
		exteriorSFX = AudioController.Play("WindLoop");
		startVolume = 0.5f;
		// The wind starts at 0.3, the same level ExitCam fades back to.
		exteriorSFX.volume = 0.3f;
		glassTaken = false;
	}
	
	void Update () {
	}
	
	public void TakeGlassShard() {
		MyCamera _myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// If the inventory has no room, the shard stays in the scene and nothing changes.
		if (!_myCamera.flashUI.VerifyInventoryRoom()) {
			return;
		}
		else {
			glassShard.SetActive(false);
			AudioController.Play("PickUpGlass");
			_myCamera.flashUI.GetItem("glass");
			GameManager.instance.SwapCursor("pointer",true);
			glassTaken = true;
		}
	}
	
	public void OpenWindow() {
		if (windowShaking) {
			return;
		}
		else {
			AudioController.Play("WindowRattle");
			window.animation.Play();
			windowShaking = true;
		}
	}
	
	public void WindowKnock(bool targetWindow) {
		if (targetWindow) {
			// The callout appears only on the breakable pane after it is broken; every other knock
			// just plays the knock sound.
			if (windowBroken) {
				CalloutManager.instance.ShowCallout("Flaming clouds pass at an alarming rate!");
			}
			else {
				AudioController.Play("WindowKnock");
			}
		}
		else {
			AudioController.Play("WindowKnock");
		}
	}
	
	public void SmackWindow() {
		// Once the window is broken, further hits return early and neither return nor remove the
		// held item.
		if (windowSmashNum == 2) {
			return;
		}
		else {
			windowSmashNum ++;
			// Sound names and material slots follow the hit count: the second hit plays
			// "SmashWindow2" and uses windowMatList[1].
			AudioController.Play("SmashWindow"+windowSmashNum);
			windowPane.renderer.material = windowMatList[windowSmashNum-1];
			MyCamera _myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
			if (windowSmashNum == 2) {
				glassShard.SetActive(true);
				windowBroken = true;
				exteriorSFX.volume = 0.7f;
				startVolume = 0.7f;
				// The brick is used up only on the breaking hit; after the first hit it goes back
				// to the inventory.
				_myCamera.flashUI.RemoveItem("brick");
			}
			else {
				_myCamera.flashUI.ReturnInventoryItem();
			}
		}
	}
	
	public void PullShade() {
		if (shadeAnim) {
			return;
		}
		else {
			if (shadeUp) {
				AudioController.Play("ShadeDown");
				shadeUp = false;
			}
			else {
				AudioController.Play("ShadeUp");
				shadeUp = true;
			}
			// The speed is put back to 1 because ShadeStop sets it to 0 to freeze the shade
			// partway through the clip.
			shade.animation["windowshade"].speed = 1;
			shade.animation.Play();
			shadeAnim = true;
		}
	}
	
	public void ShadeStop() {
		// A speed of 0 holds the clip on its current frame, leaving the shade where it stopped;
		// clearing shadeAnim lets the next pull run.
		shade.animation["windowshade"].speed = 0;
		shadeAnim = false;
	}
	
	public void ResetAnim() {
		shadeAnim = false;
	}
	
	// Cam stuff **********************************************************
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam() {
		// The wind is raised to full volume only when entering the view after the window is
		// broken.
		if (windowBroken) {
			FadeTo(1f);
		}
	}
	
	public override void ExitCam() {
		// On leaving, the wind fades back to 0.3.
		if (exteriorSFX) {
			FadeTo(0.3f);
		}
	}
	
	public void FadeTo(float target) {
		// The tween starts from the current volume, so a new fade picks up wherever the previous
		// one left off.
		iTween.ValueTo(gameObject, iTween.Hash("from", exteriorSFX.volume, "to", target, "time", 0.8f, "onupdate", "UpdateFade"));
	}
	
	public void UpdateFade(float target) {
		exteriorSFX.volume = target;
	}
}
