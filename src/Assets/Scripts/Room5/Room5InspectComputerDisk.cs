using UnityEngine;

/// <summary>
/// Inspect view of the disk: slide the door open, then turn the inner disk one step per click.
/// </summary>
public class Room5InspectComputerDisk : InspectItemManager 
{
	public GameObject diskDoor;
	public bool doorOpen;
	public bool doorMoving;
	public GameObject diskHitTarget;
	public GameObject centerDisk;
	public bool centerDiskMoving;
	public int frameNum;
	
	// Use this for initialization
	void Start () {
		
		// default values
		doorOpen = false;
		doorMoving = false;
		
		// center disk spin
		centerDiskMoving = false;
		
		// disable disk collider
		diskHitTarget.collider.enabled = false;
		
		// reset frame value
		frameNum = 1;
	}	// end start
	
	// Update is called once per frame
	void Update () {
		
	}	// end update
	
	// start inspect
	public override void StartInspect()
	{
		
	}	// end start inspect
	
	// end inspect
	public override void EndInspect()
	{
		
	}	// end end inspect
	
	// click on the disk
	public void ClickInsideDisk()
	{
		// check if already moving
		if (centerDiskMoving) {
			// Clicks are ignored until the current turn's oncomplete clears centerDiskMoving.
			return;
		}
		
		// play disk spin
		frameNum++;
		// frameNum runs from 1 to 4. Clicks taking it to 2, 3 and 4 each turn -0.06; the next one
		// turns +0.18 and resets it to 1.
		if (frameNum < 5) {
			AudioController.Play ("TurnInnerDisk");
			iTween.RotateBy (centerDisk, iTween.Hash ("y", -0.06f, "time", 0.35f, "easetype", "linear", "oncomplete", "ClickInsideDiskComplete", "oncompletetarget", this.gameObject));
		}
		else { 
			// 0.18 equals three steps of 0.06, so the disk ends where it started.
			iTween.RotateBy (centerDisk, iTween.Hash ("y", 0.18f, "time", 0.5f, "easetype", "linear", "oncomplete", "ClickInsideDiskComplete", "oncompletetarget", this.gameObject));
			AudioController.Play ("DiskReturn");
			frameNum = 1;
		}
		
		
		// set flag for disk spinning
		centerDiskMoving = true;

	}	// end click inside disk
	
	// click inside disk complete
	public void ClickInsideDiskComplete()
	{
		centerDiskMoving = false;
	}	// end complete
	
	// move disk door
	public void MoveDiskDoor()
	{
		// check for movement
		if (doorMoving) {
			// Clicks during the slide are ignored until DoorMoved clears the flag.
			return;
		}
		
		// play sound clip
		AudioController.Play ("SlideDiskDoor");
		
		if (!doorOpen) {
			
			iTween.MoveBy (diskDoor, iTween.Hash ("z", 1.1f, "time", 0.2f, "easetype", "linear", "oncomplete", "DoorMoved", "oncompletetarget", this.gameObject));
			// The door's collider goes off below, so the door can't be clicked again once open.
			doorOpen = true;
			
			// enable inside disk
			diskHitTarget.collider.enabled = true;
			// From here on the inner disk takes the clicks instead of the door.
			diskDoor.collider.enabled = false;
		}
		
		// turn on moving bool
		doorMoving = true;
	}	// end click disk door
	
	// disk door animation complete
	public void DoorMoved()
	{
		doorMoving = false;
	}	// end door moved
	
	// mouse click/down events that pass to game manager
	public void OnMouseDown() {
		
	}	// end on mouse down
		
	
	// mouse over events that pass to game manager
	private void OnMouseEnter() {
		
		// Hovering shows the interact cursor, and OnMouseExit brings back the pointer.
		GameManager.instance.SwapCursor ("interact", false);
	}	// end mouseenter
	
	// mouse over events that pass to game manager
	private void OnMouseExit() {
		
		GameManager.instance.SwapCursor ("pointer", false);
	}	// end mouseexit
}
