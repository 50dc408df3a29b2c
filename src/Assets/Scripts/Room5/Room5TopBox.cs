/*
 * Close-up view of a box on the desk: its lid slides open once, which turns on a papers callout
 * target, and pencil1 can be taken into inventory. The pencil, lid and callout colliders are on
 * only while this view is active.
 */
using UnityEngine;

public class Room5TopBox : CamManager
{
				public GameObject pencil;
				public GameObject boxTop;
				public bool boxTopMoved;
				public bool pencilTaken;
				public GameObject calloutHitTarget;
				
	
				// Use this for initialization
				void Start ()
				{
						pencil.collider.enabled = false;
						boxTop.collider.enabled = false;
	
						boxTopMoved = false;
						calloutHitTarget.collider.enabled = false;
				
						pencilTaken = false;
				}

				// Update is called once per frame
				void Update ()
				{

				}
	
				public void PapersClicked () {
						// Before the lid is moved, the papers give no callout.
						if (boxTopMoved == true) {
								CalloutManager.instance.ShowCallout("I stole so much money...");
						}
				}
				
				public void SlideBoxTop () {
						// This guard makes the lid slide a one-time action.
						if (boxTopMoved == true) {
								return;
						}
						
						AudioController.Play ("OpenBoxLid");
						
						boxTop.animation.Play ();
						
						boxTopMoved = true;
						
						boxTop.collider.enabled = false;
						
						calloutHitTarget.collider.enabled = true;
				}
				
				public void PickUpPencil () {
							MyCamera mcam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
							// A full inventory aborts the pickup with nothing changed.
							if (mcam.flashUI.VerifyInventoryRoom () == false){
									return;
							}

							pencil.SetActive (false);
							AudioController.Play ("PickUpKeyCard");
							
							mcam.flashUI.GetItem ("pencil1");
							
							pencilTaken = true;

	}
				
				
				public override void MouseDown ()
				{
								GameManager.instance.SwitchCam (this);
				}
	
				
				public override void EnterCam ()
				{
						pencil.collider.enabled = true;
						
						// Exactly one of the lid or the papers callout is clickable, depending on
						// whether the lid has already slid open; the other stays off.
						if (boxTopMoved == false) {
								boxTop.collider.enabled = true;
						} else {
								calloutHitTarget.collider.enabled = true;
						}
						
						
				}
				
				public override void ExitCam ()
				{
								pencil.collider.enabled = false;
								boxTop.collider.enabled = false;
								calloutHitTarget.collider.enabled = false;
								
				}

}
