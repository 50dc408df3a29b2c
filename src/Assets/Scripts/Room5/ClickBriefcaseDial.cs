/*
 * Turns a briefcase dial one face per click, keeping faceNum in 0–9. Clicks are ignored until the
 * turn finishes and Room5Briefcase is told.
 */
using UnityEngine;

public class ClickBriefcaseDial : MonoBehaviour
{
		public Room5Briefcase room5Briefcase;
		public int dialNum;
		public bool dialTurning;
		public int faceNum;
	
		// Use this for initialization
		void Start ()
		{
					dialTurning = false;
		}

		// Update is called once per frame
		void Update ()
		{

		}
		
		public void MouseDown () {
				if (dialTurning == true) {
						return;
				}
				AudioController.Play ("BriefcaseCylinder");
				// RotateBy counts whole turns, so -0.1 is 36 degrees, and ten clicks bring the
				// dial back to face 0.
				iTween.RotateBy (gameObject, iTween.Hash("z", -0.1f, "time", 0.2f, "easetype", "linear", "oncomplete", "DialTurnComplete", "oncompletetarget", gameObject));
				faceNum ++;
				if (faceNum == 10) {
						faceNum = 0;
				}
				dialTurning = true;
		}
		
		 public void DialTurnComplete () {
				dialTurning = false;
				room5Briefcase.DialTurnComplete ();
		}
}
