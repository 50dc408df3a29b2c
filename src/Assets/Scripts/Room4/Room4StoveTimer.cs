/*
 * Runs a kitchen timer: a click winds the dial 0.45 of a turn (162 degrees) over 1 s,
 * DialStartComplete unwinds it over 3 s, and TimerRunComplete plays a ding. timerRunning ignores
 * clicks for the whole 4 s. It also lets the recipe box key be taken into the inventory; the dial
 * and key colliders are on only between EnterCam and ExitCam.
 */
using UnityEngine;


public class Room4StoveTimer : CamManager {
	
	public Room4StoveTop room4StoveTop;
	public Room4StoveVentSwitch room4StoveVentSwitch;
	public GameObject timerDial;
	public bool timerRunning;
	public ParticleSystem stoveSmoke;
	public bool smokeTriggered;
	public GameObject recipeBoxKey;
	public bool keyTaken;

	void Start()
	{
		timerDial.collider.enabled = false;
		timerRunning = false;
		stoveSmoke.enableEmission = false;
		smokeTriggered = false;
		recipeBoxKey.collider.enabled = false;
		keyTaken = false;
	}
	
	void Update()
	{
	
	}
	
	public void PickUpKey()
	{
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// With no inventory room the key stays in place and keyTaken remains false.
		if ( !camera.flashUI.VerifyInventoryRoom()) {
			return;
		}
		AudioController.Play("PickUpKey");
		camera.flashUI.GetItem("recipeboxkey");
		recipeBoxKey.SetActive(false);
		keyTaken = true;
	}
	
	public void ClickTimer()
	{
		if (timerRunning) {
			return;
		}
		AudioController.Play("MicrowaveDial");
		iTween.RotateBy(timerDial, iTween.Hash ("z", -0.45f, "time", 1f, "easetype", "EaseOutQuad", "oncomplete", "DialStartComplete", "oncompletetarget", this.gameObject));
		timerRunning = true;
	}
	
	public void DialStartComplete()
	{
		// Chained from the wind-up tween's oncomplete, so the two rotations never overlap.
		iTween.RotateBy(timerDial, iTween.Hash ("z", 0.45f, "time", 3f, "easetype", "EaseOutQuad", "oncomplete", "TimerRunComplete", "oncompletetarget", this.gameObject));
	}
	
	public void TimerRunComplete()
	{
		AudioController.Play("MicrowaveDing");
		timerRunning = false;
	}

	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		timerDial.collider.enabled = true;
		recipeBoxKey.collider.enabled = true;
	}
	
	public override void ExitCam () {
		timerDial.collider.enabled = false;
		recipeBoxKey.collider.enabled = false;
	}
}
