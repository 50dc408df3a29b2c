/*
 * Picks one hint callout for the player from the progress flags on the room's puzzle components;
 * it only reads those flags. DisplayHint tests them in a fixed order, from the furthest puzzle
 * stage back to the first. The first branch that holds decides the message, so a later stage hides
 * hints for earlier ones. Each call finds the MyCamera in the scene and shows the text through its
 * flashUI. When no tested flag is set, it tells the player to search the desk.
 */
using UnityEngine;

public class Room5HintManager : MonoBehaviour 
{
	/// <summary>
	/// Each field is a puzzle component whose public flags DisplayHint reads, so all must be
	/// assigned before a hint is requested.
	/// </summary>
	public Room5Briefcase room5Briefcase;
	public Room5SafeInterior room5SafeInterior;
	public Room5SafeLock room5SafeLock;
	public Room5ComputerScreen room5ComputerScreen;
	public Room5FaxMachine room5FaxMachine;
	public Room5Disk room5Disk;
	public Room5PencilHolder room5PencilHolder;
	public Room5FileCabinet room5FileCabinet;
	public Room5FileCabinetKeyhole room5FileCabinetKeyhole;
	public Room5Balance room5Balance;
	public Room5DeskDrawers room5DeskDrawers;
	public Room5WaterCooler room5WaterCooler;
	public Room5InspectComputerMouse room5InspectComputerMouse;
	public Room5Floorboard room5Floorboard;
	public Room5DeskCenterDrawer room5DeskCenterDrawer;
	public Room5DeskRight room5DeskRight;
	public Room5TopBox room5TopBox;
	public Room5FileCabinetTop room5FileCabinetTop;
	public Room5ElevatorControls room5ElevatorControls;
	
	
	// Use this for initialization
	void Start () {
		
	}	// end start
	
	// Update is called once per frame
	void Update () {
		
	}	// end update
	
	// find the current hint
	public void DisplayHint() 
	{
		// find camera
		MyCamera myCamera = FindObjectOfType (typeof(MyCamera)) as MyCamera;
		
		// Checked first because the keycard is the last stage tested here; moving an earlier-stage
		// branch above this one would let its hint win over the player's real progress.
		if (room5Briefcase.keyCardTaken) {
			
			myCamera.flashUI.ShowCallout ("The keycard unlocks the elevator control.");
		}
		else if (room5SafeInterior.goldBarTaken) {
			
			myCamera.flashUI.ShowCallout ("Shiny gold!");
		}
		else if (room5SafeLock.safeOpened) {
			
			myCamera.flashUI.ShowCallout ("I should search the safe...");
		}
		else if (room5ComputerScreen.embezzleComplete == true) {

			myCamera.flashUI.ShowCallout ("Why weren't those dollar signs green?");
		}
		else if (room5FaxMachine.paperFaxed == true) {

			myCamera.flashUI.ShowCallout ("Time for Information Superhighway robbery!");
		}
		else if (room5FaxMachine.paperAdded == true) {

			// Paper is loaded but not yet faxed, and this nested chain also runs latest-first,
			// from an unlocked computer back to returning the pencils.
			if (room5ComputerScreen.computerUnlocked) {
				
				myCamera.flashUI.ShowCallout ("My Fast Browser has a fax number.");
			}
			else if (room5Disk.diskTaken) {
				
				myCamera.flashUI.ShowCallout ("The floppy disk's cover is smudged...");
			}
			else if (room5PencilHolder.paperClipTaken) {
				
				myCamera.flashUI.ShowCallout ("There's a small hole near the jammed floppy disk...");
			}
			else if (room5PencilHolder.numPencilsInserted == 2) {

				myCamera.flashUI.ShowCallout ("I think the pencil holder has a hidden cache.");
			}
			else {
				
				myCamera.flashUI.ShowCallout ("I should return the pencils to their holder.");
			}
		}
		else if (room5FaxMachine.tonerCartAdded == true) {

			if (room5FileCabinet.paperTaken) {
				
				myCamera.flashUI.ShowCallout ("Printers are the worst; they always run out of paper!");
			}
			else if (room5FileCabinetKeyhole.drawerUnlocked) {
				
				myCamera.flashUI.ShowCallout ("What's in the filing cabinet?");
			}
			else if (room5PencilHolder.paperClipTaken) {
				
				myCamera.flashUI.ShowCallout ("I can't find a key; I'll have to pick the cabinet lock.");
			}
			else if (room5PencilHolder.numPencilsInserted == 2) {
				
				myCamera.flashUI.ShowCallout ("I think the pencil holder has a hidden cache.");
			}
			else {
				
				myCamera.flashUI.ShowCallout ("I should return the pencils to their holder.");
			}
		}
		else if (room5Balance.bookcaseOpen == true) {
			
			// Only reached while the toner cart is not yet loaded in the fax, since that case is
			// caught earlier.
			if (room5DeskDrawers.tonerCartRemoved) {
				
				myCamera.flashUI.ShowCallout ("I should load the toner.");
			}
			else if (room5WaterCooler.puzzleComplete) {
				
				myCamera.flashUI.ShowCallout ("I left spare toner in a desk drawer.");
			}
			else {
				
				myCamera.flashUI.ShowCallout ("Reading makes me thirsty!");
			}
		}
		else if ((room5InspectComputerMouse.mouseBallRemoved == true && room5Balance.mouseBallAdded == false) || 
				(room5Floorboard.brassBallTaken == true && room5Balance.floorBallAdded == false)) {
			
			// Shown when either ball has been taken but its matching flag on the balance is still
			// false, such as the mouse ball removed but not yet added.
			myCamera.flashUI.ShowCallout ("I have a weight to put on the scale.");
		}
		else if (room5InspectComputerMouse.mouseBallRemoved == true) {
			
			// Here the mouse ball is already on the scale, and the floor ball is either not taken
			// or already added, because the previous test failed.
			myCamera.flashUI.ShowCallout ("I hid something under the floor.");
		}
		else if (room5DeskCenterDrawer.letterOpenerTaken == true) {
			
			if (room5DeskRight.mouseTaken) {
				
				myCamera.flashUI.ShowCallout ("The mouse's back cover is removable.");
			}
			else {
				myCamera.flashUI.ShowCallout ("My mouse should be useful!");
			}
		}
		else {
			// Fallback when the letter opener has not been taken and no later flag is set.
			myCamera.flashUI.ShowCallout ("I should search my desk.");
		}
		
	}	// end find current hint
}
