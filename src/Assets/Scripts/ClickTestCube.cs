/*
 * Moves the camera onto this object when it is clicked, and moves it back on the next click. The
 * first click disables every TBOrbit in the scene and tweens the camera here. When its rotation
 * finishes, End turns them back on, now orbiting this object. The second click instead tweens
 * puzzleCenter back to the position captured in Start.
 */
using UnityEngine;

public class ClickTestCube : MonoBehaviour {

	public GameObject puzzleCenter;
	public Vector3 puzzleCenterStart;
	public GameObject cam;
	public bool switchy;


	
	// Use this for initialization
	void Start () {
		switchy = false;
		// Captured once so that the second click has a fixed position to return puzzleCenter to.
		puzzleCenterStart = puzzleCenter.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MouseDown() {
		print ("go");
		if (switchy == false) {
			TBOrbit[] tbOrbits = FindObjectsOfType (typeof(TBOrbit)) as TBOrbit[];
			foreach (TBOrbit tbo in tbOrbits) {
				tbo.enabled =false;
			}			
			iTween.MoveTo(cam, gameObject.transform.position, 2.5f);

			// The rotation's oncomplete calls End on this object.
			iTween.RotateBy(cam, iTween.Hash("y", -1.5f, 
			                                 "time", 1.2f, 
			                                 "easetype", "EaseOutQuad",
			                                 "oncomplete", "End", 
			                                 "oncompletetarget", gameObject));
			switchy = true;

		}else{
			iTween.MoveTo(puzzleCenter, puzzleCenterStart, 2.5f);
			switchy = false;
		}
	}

	public void End(){
		TBOrbit[] tbOrbits = FindObjectsOfType (typeof(TBOrbit)) as TBOrbit[];
		foreach (TBOrbit tbo in tbOrbits) {
			tbo.enabled =true;
			tbo.target = gameObject.transform;
		}
	}
}
