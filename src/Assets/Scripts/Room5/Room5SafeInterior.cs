/*
 * Close-up view of the opened safe's inside, where the gold bar can be taken into inventory as
 * goldbar. The bar is clickable only while this view is active and the bar is still there.
 */
using UnityEngine;

public class Room5SafeInterior : CamManager
{
		public GameObject goldBar;
		public bool goldBarTaken;

				
				
												
				// Use this for initialization
				void Start ()
				{
					goldBar.collider.enabled = false;
					goldBarTaken = false;
				}

				// Update is called once per frame
				void Update ()
				{

				}
				
				public void UnlockInterior () {}
	
				public void PickUpGold () {
							MyCamera mcam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
							if (mcam.flashUI.VerifyInventoryRoom () == false){
									return;
							}

							goldBar.SetActive (false);
							AudioController.Play ("PickUpKeyCard");
							
							mcam.flashUI.GetItem ("goldbar");
							
							goldBarTaken = true;

	}
				
				
				public override void MouseDown ()
				{
								GameManager.instance.SwitchCam (this);
				}
	
				
				public override void EnterCam ()
				{
						
						if (goldBarTaken == false) {
								goldBar.collider.enabled = true;
						}
	
						// The view's own target is switched off while inside it, so clicks reach
						// the gold bar instead; it is restored on exit.
						camTarget.collider.enabled = false;
				}
				
				
				public override void ExitCam ()
				{
								goldBar.collider.enabled = false;
								camTarget.collider.enabled = true;
								
				}

}
