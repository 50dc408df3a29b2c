/*
 * Makes a tutorial finger bob endlessly along z: each 0.5 s MoveBy of 0.35 calls ToggleMotion when
 * it completes, which flips direction and starts the next move.
 */
using UnityEngine;

public class TutorialFingerBob : MonoBehaviour 
{
	public bool up;
	
	// Use this for initialization
	void Start () 
	{
		// Set true so the flip in ToggleMotion makes the first move go down (-0.35); the finger
		// then bobs between its start and 0.35 below.
		up = true ;
		ToggleMotion();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public void ToggleMotion()
	{
		up = !up;
		
		if(up)
			iTween.MoveBy(gameObject, iTween.Hash("z", 0.35f, "time", 0.5f, "easetype", "Linear", "oncomplete", "ToggleMotion", "oncompletetarget", gameObject));
		else
			iTween.MoveBy(gameObject, iTween.Hash("z", -0.35f, "time", 0.5f, "easetype", "Linear", "oncomplete", "ToggleMotion", "oncompletetarget", gameObject));
		
	}
}
