using UnityEngine;

/// <summary>
/// The drawer opens only after room5FileCabinetKeyhole reports drawerUnlocked; the folder and paper
/// inside respond only while the drawer is open and still.
/// </summary>
public class Room5FileCabinet : CamManager 
{
	public Room5FileCabinetKeyhole room5FileCabinetKeyhole;	
	public GameObject drawer;
	public GameObject drawerHitTarget;
	public bool drawerOpen;
	public bool drawerMoving;
	public GameObject folderCover;
	public bool folderMoving;
	public bool folderOpen;
	public GameObject paper;
	public bool paperTaken;
	public GameObject keyholeCamTarget;
	
	// Use this for initialization
	void Start () {
		
		// disable drawer hit target
		drawerHitTarget.collider.enabled = false;
		folderCover.collider.enabled = false;
		
		// set bools
		drawerOpen = false;
		drawerMoving = false;
		folderMoving = false;
		folderOpen = false;
		paperTaken = false;
		
		// remove paper
		paper.collider.enabled = false;
		
		// disable keyhole
		keyholeCamTarget.collider.enabled = false;

	}	// end start
	
	// Update is called once per frame
	void Update () {
		
	}	// end update
	
	// open/close filing cabinet
	public void OpenFilingCabinet()
	{
		// exit if moving
		if (drawerMoving) {
			return;
		}
		
		// check if lockpick
		if (!room5FileCabinetKeyhole.drawerUnlocked) {
			
			AudioController.Play ("RattleCabinetDrawer");
			drawer.animation.Play ();
			// Cleared only by WiggleAnimatonComplete, not by FilingCabinetComplete; until it runs,
			// every drawer click is ignored.
			drawerMoving = true;
			
			return;
		}
		
		// not moving, open drawer or close drawer
		if (!drawerOpen) {
			
			AudioController.Play ("OpenFilingCabinet");
			// Opening moves -2 on z and closing +2; the two must stay equal and opposite or the
			// drawer drifts.
			iTween.MoveBy (drawer, iTween.Hash ("z", -2.0f, "time", 0.8f, "easetype", "EaseOutQuad", "oncomplete", "FilingCabinetComplete", "oncompletetarget", this.gameObject));
			drawerOpen = true;
			folderCover.collider.enabled = true;
		}
		else {
			
			AudioController.Play ("CloseFilingCabinet");
			iTween.MoveBy (drawer, iTween.Hash ("z", 2.0f, "time", 0.8f, "easetype", "EaseOutQuad", "oncomplete", "FilingCabinetComplete", "oncompletetarget", this.gameObject));
			drawerOpen = false;
			folderCover.collider.enabled = false;
		}
		
		// cabinet is moving
		drawerMoving = true;
	}	// end open filing cabinet
	
	// filing cabinet ani and sound complete
	public void FilingCabinetComplete()
	{
		// cabinet is done moving
		drawerMoving = false;
	}	// end filing cabinet complete
	
	// open folder
	public void ClickFolder()
	{
		// exit if moving
		if (folderMoving ||	drawerMoving || !drawerOpen) {
			return;
		}
		
		// play sound clip
		AudioController.Play ("");
		
		// not moving, open folder or close folder
		if (folderOpen) {
			// 0.05 of a full turn, 18 degrees, in iTween terms; opening and closing must mirror
			// each other.
			iTween.RotateBy (folderCover, iTween.Hash ("x", 0.05f, "time", 0.3f, "easetype", "linear", "oncomplete", "FolderComplete", "oncompletetarget", this.gameObject));
			folderOpen = false;
		}
		else {
			iTween.RotateBy (folderCover, iTween.Hash ("x", -0.05f, "time", 0.3f, "easetype", "linear", "oncomplete", "FolderComplete", "oncompletetarget", this.gameObject));
			folderOpen = true;
			// The paper stays clickable after the folder closes; PickUpPaper checks folderOpen
			// again.
			paper.collider.enabled = true;
		}
		
		// folder is moving
		folderMoving = true;
	}	// end click folder
	
	// folder animation complete
	public void FolderComplete()
	{
		// clear flag
		folderMoving = false;
	}	// end folder complete
	
	// pick up paper
	public void PickUpPaper()
	{
		// exit if folder closed or drawer closed
		if (folderMoving || drawerMoving || !drawerOpen || !folderOpen) {
			return;
		}
		
		// check for inventory room
		MyCamera myCamera = FindObjectOfType (typeof(MyCamera)) as MyCamera;
		// With a full inventory nothing happens and the paper stays in the folder.
		if (!myCamera.flashUI.VerifyInventoryRoom()) {
			return;
		}
		
		// play sound clip
		AudioController.Play ("TakePaper");
		paper.SetActive (false);
		myCamera.flashUI.GetItem ("officepaper");
		
		// flag paper is taken
		paperTaken = true;
	
	}	// end click paper
	
	// animation from locked drawer complete
	public void WiggleAnimatonComplete()
	{
		drawerMoving = false;
	}
	
	// check for mouse click
	public override void MouseDown() {
		
		GameManager.instance.SwitchCam (this);
	}	// end mousedown
	
	// player is entering cam
	public override void EnterCam() {
		
		drawerHitTarget.collider.enabled = true;
		// The folder is clickable again only if the drawer was left open.
		folderCover.collider.enabled = drawerOpen;
		paper.collider.enabled = true;
		
		// enable access to keyhole
		keyholeCamTarget.collider.enabled = true;
	}	// end entercam
	
	// player is exiting cam
	public override void ExitCam() {
		
		drawerHitTarget.collider.enabled = false;
		folderCover.collider.enabled = false;
		paper.collider.enabled = false;
		
		// disable keyhole
		keyholeCamTarget.collider.enabled = false;
	}	// end exitcam
}
