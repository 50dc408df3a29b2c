/*
 * Drives one pen in the pen holder puzzle: a click lowers it, and it stays down for holdDuration
 * seconds before springing back. After each landing, Room5PencilHolder checks whether all pens are
 * down and, if so, locks them.
 */
using UnityEngine;

public class PenPuzzleClickPen : MonoBehaviour
{
		public Room5PencilHolder room5PencilHolder;
		public int penNum;
		public bool penMoving;
		public bool penDown;
		public float holdDuration;
		public Vector3 downPosition;
		public bool puzzleComplete;
    // Use this for initialization
    void Start ()
    {
				penMoving = false;
				penDown = false;
				puzzleComplete = false;
		}

    // Update is called once per frame
    void Update ()
    {

		}
		
		public void InitPenDown () {
				downPosition = gameObject.transform.position;
				penDown = true;
				room5PencilHolder.TestAllPensDown ();
				// TestAllPensDown runs before the timer is scheduled, so a press that completes
				// the puzzle calls LockPenDown first, and PenDownTimer then finds puzzleComplete
				// set and leaves the pen down.
				Invoke ("PenDownTimer", holdDuration);
		}
		
		public void LockPenDown () {
				gameObject.transform.position = downPosition;
				puzzleComplete = true;
		}
		
		public void PenDownTimer () {
				if (puzzleComplete == false) {
						iTween.MoveBy (gameObject, iTween.Hash ("y", 0.2f, "time", 0.2f, "easetype", "linear", "oncomplete", "PenReturnedUp", "oncompletetarget", gameObject));
						AudioController.Play ("PenUp");
						penDown = false;
				}
		}
		
		public void PenReturnedUp () {
				penMoving = false;
		}
		
		public void MouseDown () {
				if (penMoving == true || puzzleComplete == true) {
						return;
				} 
				AudioController.Play ("PenDown");
				iTween.MoveBy (gameObject, iTween.Hash ("y", -0.2f, "time", 0.2f, "easetype", "linear", "oncomplete", "InitPenDown", "oncompletetarget", gameObject));
				penMoving = true;
		}
}
