/*
 * Controls the office safe: a small door slides aside to expose a puzzle unit, and turning the
 * handle opens the safe door once UnlockSafe has been called. The interior view's target is shown
 * only after unlocking or opening. safeHandleMoving serializes handle turns across iTween
 * callbacks, while safeUnlocked and safeOpened decide which targets and colliders return on
 * leaving the view.
 */
using UnityEngine;

public class Room5SafeLock : CamManager
{
				public Room5SafeInterior room5SafeInterior;
				public GameObject smallDoor;
				public GameObject puzzleUnit;
				public GameObject safeHandle;
				public bool safeHandleMoving;
				public bool safeUnlocked;
				public bool safeOpened;
				public GameObject safeDoor;
				
	
				// Use this for initialization
				void Start ()
				{
					safeUnlocked = false;
					safeHandleMoving = false;
					safeOpened = false;
					// The interior cannot be selected until the safe is unlocked or opened.
					room5SafeInterior.camTarget.SetActive (false);
				}

				// Update is called once per frame
				void Update ()
				{

				}
				
				public void ClickSafeHandle () {
						if (safeHandleMoving == true) {
								return;
						}
						
						AudioController.Play ("TurnSafeHandle");
				
						iTween.RotateBy (safeHandle, iTween.Hash("x", -1.5f, "time", 1.5f, "easetype", "EaseOutQuad", "oncomplete", "ClickSafeHandleComplete", "oncompletetarget", gameObject));
						safeHandleMoving = true;
				}
				
				public void ClickSafeHandleComplete () {
						// Only the first turn after unlocking opens the door; safeHandleMoving
						// then stays set until ClickSafeOpen, and any other turn just frees the
						// handle.
						if (safeUnlocked == true && safeOpened == false) {
								AudioController.Play ("OpenSafe");
								iTween.RotateBy (safeDoor, iTween.Hash("y", -0.23f, "time", 1.5f, "easetype", "EaseOutQuad", "oncomplete", "ClickSafeOpen", "oncompletetarget", gameObject));
								safeDoor.collider.enabled = false;
								room5SafeInterior.camTarget.SetActive (true);
								safeOpened = true;
						} else {
								safeHandleMoving = false;
						}
						
				}
				
				public void ClickSafeOpen () {
						safeHandleMoving = false;
				}
				
				public void UnlockSafe () {
						safeUnlocked = true;
						AudioController.Play ("UnlockSafe");
						Invoke ("SendBackCam", 1.3f);
						
						camTarget.SetActive (false);
				}
				
				public void SendBackCam () {
						int managerListCount = GameManager.instance.camManagersList.Count;
						// Rewinds only if this safe view is still at the top of the camera stack.
						if (managerListCount > 0 && GameManager.instance.camManagersList[managerListCount-1] == this) {
								GameManager.instance.RewindCam ();
						}
						// The flag is cleared first so the automatic ClickSafeHandle call below is
						// not swallowed by its own busy check; since safeUnlocked is set, that
						// turn opens the door.
						safeHandleMoving = false;
						ClickSafeHandle ();
						room5SafeInterior.camTarget.SetActive (true);
				}
				

				
				public void OpenSmallDoor () {
							AudioController.Play ("SlideSafeDoor");
							iTween.MoveBy (smallDoor, iTween.Hash("z", -1.2f, "time", 0.5f, "easetype", "EaseOutQuad", "oncomplete", "OpenSmallDoorComplete", "oncompletetarget", gameObject));
							// Disabled right away so the slide cannot be started twice.
							smallDoor.collider.enabled = false;

				}
				
				public void OpenSmallDoorComplete () {
							AudioController.Play ("SafePuzzleOut");
							iTween.MoveBy (puzzleUnit, iTween.Hash("x", -0.5f, "time", 0.5f, "easetype", "EaseOutQuad", "oncomplete", "PuzzleEjected", "oncompletetarget", gameObject));
				}
				
				public void PuzzleEjected () {}
				
				public override void MouseDown ()
				{
								GameManager.instance.SwitchCam (this);
				}
	
				
				public override void EnterCam ()
				{
						
						camTarget.SetActive (false);
						safeDoor.collider.enabled = false;
	
				}
				
				public override void ExitCam ()
				{
								if (safeUnlocked == false) {
										camTarget.SetActive (true);
								}
								
								if (safeOpened == false) {
										safeDoor.collider.enabled = true;
								}
								
				}

}
