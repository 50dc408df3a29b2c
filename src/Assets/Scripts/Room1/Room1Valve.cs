/*
 * Spinning valve wheel: each RotateWheel click adds speed up to a cap, and Update turns the wheel
 * by the current speed every frame while drag slows it, with random squeak and steam effects.
 */
using UnityEngine;

public class Room1Valve : CamManager {
	
	public GameObject wheel;
	public ParticleSystem steam;
	
	private float acceleration = 3.0f;
	private float drag = 0.1f;
	private float velocity;
	private float maxVelocity = 20f;
	private float totalRotation;
	private bool rotationSqueaked;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Drag is subtracted once per frame, so spin-down depends on frame rate: from the 20 cap,
		// the wheel stops after 200 frames.
		if(velocity > 0) {
			velocity -= drag;
		}
		else {
			velocity = 0f;
		}
		if(velocity != 0) {
			wheel.transform.Rotate(velocity, 0, 0);
			totalRotation += velocity;
			float rotationMod = totalRotation % 360;
			// The squeak plays once per turn as the total passes the 180 to 200 degree window, and
			// leaving the window re-arms it.
			if(rotationMod > 180 && rotationMod < 200 && !rotationSqueaked) {
				AudioController.Play("ValveSpin");
				rotationSqueaked = true;
			}
			else if(rotationMod <= 180 || rotationMod >= 200) {
				rotationSqueaked = false;
			}
		}
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public void RotateWheel() {
		velocity += acceleration;
		velocity = Mathf.Clamp(velocity, 0f, maxVelocity);
		// Integer Random.Range excludes its upper bound, so these are 5-in-10 and 3-in-8 chances.
		if(Mathf.Floor(Random.Range(0, 10)) < 5) {
			AudioController.Play("ValveSpin");
		}
		if(Mathf.Floor(Random.Range(0, 8)) < 3) {
			AudioController.Play("SteamRelease");
			steam.Play();
		}
	}
	
	public override void EnterCam () {
		
	}
	
	public override void ExitCam () {
		
	}
}
