/*
 * Flips one water cooler paddle: a click tilts it, reports switchNum to Room5WaterCooler and plays
 * the water particles, then iTween callbacks tilt it back and clear switchMoving.
 */
using UnityEngine;

public class ClickCoolerHandle : MonoBehaviour
{
		public Room5WaterCooler room5WaterCooler;
		public int switchNum;
		public bool switchMoving;
		public ParticleSystem myWater;
	
		// Use this for initialization
		void Start ()
		{
				switchMoving = false;
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
				// Clicks are ignored until SwitchReturnComplete, so each flip is reported only
				// once per full down-and-back motion.
				if (switchMoving == true) {
						return;
				}

				iTween.RotateBy (gameObject, iTween.Hash("x", -0.09f, "time", 0.2f, "easetype", "linear", "oncomplete", "SwitchReturn", "oncompletetarget", gameObject));
				
				room5WaterCooler.FlipSwitch (switchNum);
				
				print ("popp");
				myWater.Play ();
				
				switchMoving = true;
		}
		
		public void SwitchReturn () {
				iTween.RotateBy (gameObject, iTween.Hash("x", 0.09f, "time", 0.2f, "easetype", "linear", "oncomplete", "SwitchReturnComplete", "oncompletetarget", gameObject));
		}
		
		public void SwitchReturnComplete () {
				switchMoving = false;
		}
}
