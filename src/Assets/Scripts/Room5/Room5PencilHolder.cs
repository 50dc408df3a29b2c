/*
 * Runs the pen holder close-up view: two pencils from inventory fill the empty pen slots, pressing
 * all pens down together opens a drawer, and the paper clip inside is then taken as the lockpick
 * item. Pen objects report back through TestAllPensDown. The paper clip's collider is enabled only
 * while this view is active and the drawer is open.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room5PencilHolder : CamManager
{
   		 public List<GameObject> penList;
	
		public int numPencilsInserted;
		public GameObject paperClip;
		public GameObject drawer;
		public bool drawerOpen;
		public bool paperClipTaken;
		public GameObject pencilHitTarget;
	
    // Use this for initialization
		void Start () {
				
				numPencilsInserted = 0;
				
				// Slots 0 and 2 stay hidden until InsertPencil fills them with pencil1 and
				// pencil2.
				penList[0].SetActive (false);
				penList[2].SetActive (false);
	
				drawerOpen = false;
				paperClipTaken = false;
	
				paperClip.collider.enabled = false;
	
		}
	
    // Update is called once per frame
    void Update () {
	
		}
	
	
	public void OpenDrawer () {
			
			iTween.MoveBy (drawer, iTween.Hash ("x", -0.15f, "time", 0.5f, "easetype", "linear", "oncomplete", "OpenDrawerComplete", "oncompletetarget", gameObject));
			drawerOpen = true;
			// Enabled immediately; after this, EnterCam and ExitCam keep it in step with the view.
			paperClip.collider.enabled = true;
			
			print ("fuck");
	}
	
	public void OpenDrawerComplete () {}
	
	public void PickUpPaperClip () {
			MyCamera mcam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
			// A full inventory aborts the pickup and leaves the clip and its flag untouched.
			if (mcam.flashUI.VerifyInventoryRoom () == false){
					return;
			}
			
			AudioController.Play ("");
			
			paperClipTaken = true;
			paperClip.SetActive (false);
			
			mcam.flashUI.GetItem ("lockpick");

	}
	
	
	
	public void InsertPencil (int pencilNum) {
			
			MyCamera mcam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
			
			AudioController.Play ("InsertPencil");
			
			if (pencilNum == 1) {
					penList[0].SetActive (true);
					
					mcam.flashUI.RemoveItem ("pencil1");
			} else {
					penList[2].SetActive (true);
			
					mcam.flashUI.RemoveItem ("pencil2");
			}
			
			numPencilsInserted ++;
		
			// Once both pencils are in, the insertion target stops taking clicks.
			if (numPencilsInserted == 2) {
					pencilHitTarget.collider.enabled = false;
			}
	}

			public void ClickPen (int penNum, GameObject penObj) {
						print ("click pen");	
						PenPuzzleClickPen pen = penObj.GetComponent<PenPuzzleClickPen>();

						if (pen.penMoving == true) {
								return;
						}
						iTween.MoveBy (penObj, iTween.Hash ("y", 1f, "time", 1f, "easetype", "linear", "oncomplete", "PenDown", "oncompletetarget", gameObject));
						pen.penMoving = true;
			}
			
			public void TestAllPensDown () {
					
					int downCount = 0;
					
					for (int i=0; i<penList.Count; i++) {
							PenPuzzleClickPen pen = penList[i].GetComponent<PenPuzzleClickPen>();
							if (pen.penDown == true) {
									downCount ++;
							}
					}
					
					// Needs four pens down at once; each pen lifts again after its holdDuration,
					// so they must all be pressed within that window.
					if (downCount == 4) {
							print ("PUZZLE COMPLTE");
							AudioController.Play ("PenPuzzleComplete");
							
							for (int i=0; i<penList.Count; i++) {
									penList[i].GetComponent<PenPuzzleClickPen>().LockPenDown ();
					}
					
							OpenDrawer ();
			}
					
					
					
					
	}
	
    // My Methods
    public override void MouseDown ()
    {
        GameManager.instance.SwitchCam(this);
    }

    public override void EnterCam()
    {
        // Re-enables the clip only when the drawer is open and the clip is still in it.
        if (drawerOpen == true && paperClipTaken == false) {
            paperClip.collider.enabled = true;
        }
				
    }
	  public override void ExitCam ()
    {
        paperClip.collider.enabled = false;				  
				
    }
}
