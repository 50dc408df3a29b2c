using UnityEngine;

/// <summary>
/// Inspect view of the computer mouse. The cover only wiggles until the letter opener removes it;
/// after that the ball can be taken.
/// </summary>
public class Room5InspectComputerMouse : InspectItemManager 
{
	public Room5Floorboard room5Floorboard;
	public GameObject mouseBall;
	public GameObject mouseCover;
	/// <summary>
	/// Room5Floorboard reads this when deciding whether to remove the letter opener or return it.
	/// </summary>
	public bool mouseCoverRemoved;
	public bool mouseCoverWiggle;
	public bool mouseBallRemoved;
	
	// Use this for initialization
	void Start () {
		
		mouseCoverRemoved = false;
		// The ball can't be clicked until the cover is off.
		mouseBall.collider.enabled = false;
		mouseCoverWiggle = false;
		mouseBallRemoved = false;
	}	// end start
	
	// Update is called once per frame
	void Update () {
		
	}	// end update
	
	// start inspect
	public override void StartInspect()
	{
		
	}	// end start inspect
	
	// click mouse ball cover
	public void ClickMouseBallCover()
	{
		// check for moving
		if (mouseCoverWiggle) {
			// Clicks are ignored until AnimationComplete clears the wiggle flag.
			return;
		}
		
		// play animation
		AudioController.Play ("MouseLidWiggle");
		mouseCover.animation.Play ();
		mouseCoverWiggle = true;
	}	// end click mouse ball
	
	// animation complete
	public void AnimationComplete()
	{
		// activate callout
		CalloutManager.instance.ShowCallout ("The cover on the back is stuck.");
		
		// clear flag
		mouseCoverWiggle = false;
	}	// end animation complete
	
	// remove mouse back
	public void RemoveMouseCover()
	{
		// play animation and sound clip
		AudioController.Play ("RemoveMouseLid");
		// When the spin ends, RemoveMouseCoverComplete hides the cover and enables the ball.
		iTween.RotateBy (mouseCover, iTween.Hash ("y", 0.5f, "time", 0.5f, "easetype", "linear", "oncomplete", "RemoveMouseCoverComplete", "oncompletetarget", this.gameObject));
		
		// flag mouse cover as removed
		mouseCoverRemoved = true;

		// find camera
		MyCamera myCamera = FindObjectOfType (typeof(MyCamera)) as MyCamera;
		
		// check for floorboard removed
		if (room5Floorboard.floorboardRemoved == true) 
		{
			// remove letter opener from inventory
			myCamera.flashUI.RemoveItem ("letteropener");
		}
		else 
		{
			// return to inventory
			myCamera.flashUI.ReturnInventoryItem ();
		}
	}	// end remove mouse cover
	
	// remove mouse cover complete
	public void RemoveMouseCoverComplete()
	{
		// hide cover
		mouseCover.SetActive (false);
		
		// activate mouse ball
		mouseBall.collider.enabled = true;
	}	// end remove mouse cover complete
	
	// take mouse ball
	public void TakeMouseBall()
	{
		// check for inventory room
		MyCamera myCamera = FindObjectOfType (typeof(MyCamera)) as MyCamera;
		// With a full inventory the ball stays where it is and mouseBallRemoved stays false.
		if (!myCamera.flashUI.VerifyInventoryRoom()) {
			return;
		}
		
		// hide mouse ball
		mouseBall.SetActive (false);
		AudioController.Play ("PickUpKeyCard");
		
		// remove mouse from inventory
		myCamera.flashUI.RemoveItem ("computermouse");
		
		
		// add mouse ball to inventory
		myCamera.flashUI.GetItem ("mouseball");
		
		// The same value, 70, goes to both calls, so change them together.
		myCamera.flashUI.SetInspectHighlight (70);
		GameManager.instance.InspectObject (70);
		
		// Room5HintManager reads this for the scale and floor hints.
		mouseBallRemoved = true;
	}	// end take mouse ball
	
	
	// end inspect
	public override void EndInspect()
	{
		
	}	// end end inspect
	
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
