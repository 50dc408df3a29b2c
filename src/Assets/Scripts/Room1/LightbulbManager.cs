/*
 * Tracks the ceiling lightbulb puzzle. UnscrewBulb plays the unscrew animation and makes the empty
 * socket's hit target clickable. The animation's completion hides the bulb. AttachBulb shows the
 * fixed bulb, turns on the light and disables the socket and callout colliders. ShowHiddenNumber
 * reveals the ceiling number.
 */
using UnityEngine;

public class LightbulbManager : MonoBehaviour {

	public bool bulbUnscrewed;
	public bool bulbAnimating;
	public bool bulbAttached;
	public bool topLit;
	public GameObject bulb;
	public GameObject fixedBulb;
	public GameObject bulbHitTarget;
	public GameObject bulbLight;
	public GameObject ceilingNumberPlane;
	public GameObject lightBulbCallout;

	// Use this for initialization
	void Start () {
		bulbUnscrewed = false;
		bulbAnimating = false;
		bulbHitTarget.collider.enabled = false;
		bulbAttached = false;
		bulbLight.SetActive (false);
		ceilingNumberPlane.renderer.enabled = false;
		bulb.collider.enabled = false;
		topLit =  false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void UnscrewBulb() {
		// Repeated clicks are ignored once the animation has started, because bulbAnimating is
		// never cleared.
		if (bulbAnimating) {
			return;
		}
		bulbUnscrewed = true;
		bulb.transform.animation.Play ();
		bulbAnimating = true;
		AudioController.Play ("UnscrewLightbulb");
		// The socket only accepts a bulb after the old one is removed.
		bulbHitTarget.collider.enabled = true;
	}

	public void UnscrewAnimationComplete() {
		bulb.SetActive (false);
	}

	public void AttachBulb() {
		fixedBulb.renderer.enabled = true;
		bulbHitTarget.collider.enabled = false;
		GameManager.instance.SwapCursor ("pointer");
		bulbAttached = true;
		AudioController.Play ("AttachBulb");
		bulbLight.SetActive (true);
		// Closes the callout so the finished fixture can't be inspected again.
		lightBulbCallout.collider.enabled = false;
	}

	public void ShowHiddenNumber() {
		topLit = true;
		ceilingNumberPlane.renderer.enabled = true;
	}
}
