using UnityEngine;

/// <summary>
/// Steps run in order: open the lid, slide the box aside, pry up the floorboard, then take the
/// brass ball.
/// </summary>
public class Room5Floorboard : CamManager 
{
	public Room5DeskRight room5DeskRight;
	public Room5InspectComputerMouse room5InspectComputerMouse;
	public GameObject box;
	public GameObject boxLidTarget;
	public bool lidRemoved;
	public GameObject boxBaseTarget;
	public bool baseMoved;
	public bool floorboardMoving;
	public GameObject floorboard;
	/// <summary>
	/// Room5InspectComputerMouse reads this. The letter opener is removed only once both the
	/// floorboard and the mouse cover are done; before that it is returned.
	/// </summary>
	public bool floorboardRemoved;
	public GameObject brassBall;
	/// <summary>
	/// Room5HintManager reads this to give the hint about putting a weight on the scale.
	/// </summary>
	public bool brassBallTaken;
	
	// Use this for initialization
	void Start () {
		
		// remove box and lid
		lidRemoved = false;
		baseMoved = false;
		boxLidTarget.collider.enabled = false;
		boxBaseTarget.collider.enabled = false;
		
		// floorboard settings
		floorboard.collider.enabled = false;
		// The ball lies under the board and becomes clickable only in PryFloorboard.
		brassBall.collider.enabled = false;
		floorboardMoving = false;
		floorboardRemoved = false;
		brassBallTaken = false;
		
	}	// end start
	
	// Update is called once per frame
	void Update () {
		
	}	// end update
	
	// open box
	public void OpenBox()
	{
		//play sound clip
		AudioController.Play ("BoxLid");
		
		// play lid removal
		boxLidTarget.animation.Play ();
		lidRemoved = true;
	}	// end open box
	
	// move box
	public void MoveBox()
	{
		// exit if already moved
		if (baseMoved) {
			// This stops a second slide. The flag is set as the tween starts, so clicks during the
			// move are ignored as well.
			return;
		}
		
		// play sound clip
		AudioController.Play ("SlideBox");
		
		// move box out of the way
		iTween.MoveBy (box, iTween.Hash ("x", 2f, "time", 0.7f, "easetype", "EaseOutQuad", "oncomplete", "BoxMoved", "oncompletetarget", this.gameObject));
		
		// flag box as moved
		baseMoved = true;
	}	// end move box
	
	// box animation complete
	public void BoxMoved()
	{
		// disable boxes
		boxLidTarget.collider.enabled = false;
		// Both box targets go off here, which leaves the floorboard as the only target.
		boxBaseTarget.collider.enabled = false;
		
		// activate floorboard
		floorboard.collider.enabled = true;
	}	// end box moved
	
	// pry floorboard
	public void PryFloorboard()
	{
		// play sound clip
		AudioController.Play ("PryFloorboard");
		
		// play animation for floor board and return to inventory
		floorboard.animation.Play ("removefloorboard");
		
		// find camera
		MyCamera myCamera = FindObjectOfType (typeof(MyCamera)) as MyCamera;
		
		// check for mouse cover removed
		if (room5InspectComputerMouse.mouseCoverRemoved == true) 
		{
			// remove letter opener from inventory
			myCamera.flashUI.RemoveItem ("letteropener");
		}
		else 
		{
			// return to inventory
			myCamera.flashUI.ReturnInventoryItem ();
		}
		
		
		// flag floorboard as removed
		floorboardRemoved = true;
		
		// activate brass ball
		brassBall.collider.enabled = true;
		
		// disable floorboard collider
		floorboard.collider.enabled = false;
	}	// end pryfloorboard
	
	// pick up ball
	public void PickUpBall()
	{
		// check for inventory room
		MyCamera myCamera = FindObjectOfType (typeof(MyCamera)) as MyCamera;
		// With a full inventory the ball stays where it is and brassBallTaken stays false.
		if (!myCamera.flashUI.VerifyInventoryRoom()) {
			return;
		}
		
		// add ball to inventory and play sound
		myCamera.flashUI.GetItem ("metalball");
		brassBall.SetActive (false);
		AudioController.Play ("TakeBrassBall");
		
		// flag brass ball as taken
		brassBallTaken = true;
	}	// end click ball
	
	// open lid complete
	public void LidAnimationComplete()
	{
		// enable bottom of case so player can pull it out
		boxBaseTarget.collider.enabled = true;
	}
	
	// click floor board
	public void ClickFloorBoard()
	{
		// exit if already moving
		if (floorboardMoving) {
			return;
		}
		
		// play animation
		AudioController.Play ("WiggleFloorboard");
		// floorboardMoving stays true until WiggleComplete clears it, so clicks during the wiggle
		// are ignored.
		floorboard.animation.Play ("wigglefloorboard");
		
		// flag floorboard as wiggling
		floorboardMoving = true;
	}	// end click floorboard
	
	// wiggle floorboard complete
	public void WiggleComplete()
	{
		// Clearing the flag lets the next click wiggle the board again.
		floorboardMoving = false;
	}	// end wiggle complete
	
	// check for mouse click
	public override void MouseDown() {
		
		GameManager.instance.SwitchCam (this);
	}	// end mousedown
	
	// player is entering cam
	public override void EnterCam() {
		
		// Only the target for the first unfinished step is enabled. After the board is out, only
		// the ball is enabled, even if it has been taken.
		if (!lidRemoved) {
			boxLidTarget.collider.enabled = true;
		}
		else if (!baseMoved) {
			boxBaseTarget.collider.enabled = true;
		}
		else if (!floorboardRemoved) {
			floorboard.collider.enabled = true;
		}
		else {
			brassBall.collider.enabled = true;
		}
	}	// end entercam
	
	// player is exiting cam
	public override void ExitCam() {
		
		// All four targets go off on leaving, whatever step has been reached.
		boxLidTarget.collider.enabled = false;
		boxBaseTarget.collider.enabled = false;
		floorboard.collider.enabled = false;
		brassBall.collider.enabled = false;
	}	// end exitcam
}
