/*
 * Runs the one-time scripted drop into the next level: InitPortalTransition ignores repeat calls,
 * and the PortalTransition coroutine plays the room shell animation, steam, the platform animation
 * and the elevator's rise, then fades the screen and shows a loading indicator.
 */
using UnityEngine;
using System.Collections;

public class Room1TransitionManager : MonoBehaviour {
	
	public GameObject roomShell;
	public CamManager homeCam;
	public CamManager portalCam;
	private bool portalTransitionStarted;
	
	public GameObject portalPlatform;
	public GameObject elevator;
	public ParticleSystem steam;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void InitPortalTransition() {
		if(portalTransitionStarted) {
			return;
		}
		portalTransitionStarted = true;
		print("init portal transition");
		StartCoroutine(PortalTransition());
	}
	
	IEnumerator PortalTransition() {
		
		yield return new WaitForSeconds(0.25f);
		roomShell.animation.Play();
		yield return new WaitForSeconds(1f);
		yield return new WaitForSeconds(1f);
		steam.Play();
		yield return new WaitForSeconds(1f);
		portalPlatform.animation.Play();
		// The move starts 4.25 seconds in and lasts 1.3, so PortalDropComplete loads level 1 at
		// about 5.55 seconds, just after the 0.1-second fade that begins at 5.25.
		iTween.MoveBy(elevator, iTween.Hash("y", 65f, "time", 1.3f, "easetype", "easeinquad", "oncomplete", "PortalDropComplete", "oncompletetarget", this.gameObject));
		yield return new WaitForSeconds(1f);
		MyCamera myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		myCamera.flashUI.FadeTo(1f, 0.1f);
		myCamera.flashUI.DisplayLoadingIndicator();
		StopCoroutine("PortalTransition");
	}
	
	public void PortalDropComplete() {
		print("portal drop complete");
		GameManager.instance.LoadLevel(1);
	}
}
