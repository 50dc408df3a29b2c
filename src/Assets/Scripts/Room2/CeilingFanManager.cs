/*
 * Spins the fan blades every frame at a rate set by fanSpeed, and switches between a slow and a
 * fast speed when the player pulls the fan chain while the cane has its hook attached.
 * PullFanChain starts an iTween that eases fanSpeed to the new target over two seconds. iTween
 * calls UpdateSpeed with each in-between value, which is what Update then reads.
 */
using UnityEngine;

public class CeilingFanManager : MonoBehaviour {
	public Room2Thermostat room2Thermostat;
	public Room2InspectCane room2InspectCane;
	public GameObject fanBlades;
	public GameObject fanChain;
	public float fanSpeed;
	public bool fanOn;

	void Start () {
		fanOn = true;
	}
	
	void Update () {
	
		// The blades turn 60 degrees per second for each unit of fanSpeed, so a speed of 5 turns
		// them 300 degrees a second.
		fanBlades.transform.Rotate(0,60*fanSpeed*Time.deltaTime,0);
	}
	
	public void PullFanChain() {
		
		MyCamera _myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// Without the hook the cane goes back to the inventory; it is removed only after a
		// successful pull.
		if (!room2InspectCane.hookAttached) {
			CalloutManager _callout = FindObjectOfType(typeof(CalloutManager)) as CalloutManager;
			_callout.ShowCallout("I can't seem to hook the draw string...");
			_myCamera.flashUI.ReturnInventoryItem();
			return;
		}
		else {
			AudioController.Play("FanChain");
			
			float target;
			// fanOn starts true, so the first pull slows the fan to 1 and the next one brings it
			// back to 5.
			if (fanOn) {
				target = 1;
				fanOn = false;
			}
			else {
				target = 5;
				fanOn = true;
			}
			
			// The tween starts from the current fanSpeed, so a pull during a running tween blends
			// from wherever the speed has reached.
			iTween.ValueTo(gameObject, iTween.Hash("from", fanSpeed, "to", target, "time", 2f, "onupdate", "UpdateSpeed"));
			
			fanChain.animation.Play();
		
			_myCamera.flashUI.RemoveItem("cane");
		}
	}
	
	public void UpdateSpeed(float speed) {
		fanSpeed = speed;
	}
	
}
