/*
 * Chooses one spoken callout from the progress flags of many room objects and shows it through the
 * camera's flashUI. DisplayHint is a single if/else chain that only reads those public flags and
 * changes no state, so it can be called at any time. Branches are tested from the top and the
 * first true one wins, so a flag nearer the top hides every flag below it. The outer chain runs
 * from the lever flags down to the box cutter, and the broken-floor branch nests its own chain for
 * the puzzle box, the freezer, the cleaning steps and the fuses.
 */
using UnityEngine;

/*
Class Name: Room3HintManager
Description: Displays callouts based on the room's progress
*/
public class Room3HintManager : MonoBehaviour {
	
	//References
	public Room3ElevatorLever room3ElevatorLever;
	public Room3SkeletonHand room3SkeletonHand;
	public Room3CoffinLock room3CoffinLock;
	public Room3Floor room3Floor;
	public Room3InspectPuzzleBox room3InspectPuzzleBox;
	public Room3FreezerMess room3FreezerMess;
	public Room3FuseManager room3FuseManager;
	public Room3PaintCan room3PaintCan;
	public Room3BottomStep room3BottomStep;
	public Room3FuseBoxBottom room3FuseBoxBottom;
	public Room3InspectRag room3InspectRag;
	public Room3InspectCleaner room3InspectCleaner;
	public Room3Wheel room3Wheel;
	public Room3FloorWrench room3FloorWrench;
	public Room3Workbench room3Workbench;
	public Room3CleaningBottle room3CleaningBottle;
	public Room3FreezerRight room3FreezerRight;
	public Room3Suitcase room3Suitcase;
	public Room3SuitcaseZoom room3SuitcaseZoom;
	public Room3FreezerLock room3FreezerLock;
	public Room3SoupCans room3SoupCans;
	public Room3InspectPickAxe room3InspectPickAxe;
	public Room3Stool room3Stool;
	public Room3Vice room3Vice;
	public Room3Box room3Box;
	public Room3InspectBoxCutter room3InspectBoxCutter;
	
	
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	//Main method
	public void DisplayHint() {
		// The camera is looked up on every call, so a MyCamera must be in the scene whenever a
		// hint is requested.
		MyCamera currentCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// Either lever flag selects this callout; for example, with leverTaken true and every
		// other flag also true, only this line is shown.
		if(room3ElevatorLever.leverAdded || room3SkeletonHand.leverTaken) {
			currentCamera.flashUI.ShowCallout("I've got to get out of here!");
		}
		else if(room3CoffinLock.jawAdded) {
			currentCamera.flashUI.ShowCallout("What is that skeleton holding?!");
		}
		else if(room3Floor.floorBroken) {
			// Inside the broken-floor branch, the puzzle-box flags are tested from jawTaken down
			// to diePuzzleSolved, then the freezer flags, ending with the shelves callout when
			// none is set.
			if(room3InspectPuzzleBox.jawTaken) {
				currentCamera.flashUI.ShowCallout("Though I dread her voice, I gotta reattach Sarah's jaw.");
			}
			else if(room3InspectPuzzleBox.keysRotated) {
				currentCamera.flashUI.ShowCallout("I should take Sarah's jaw from her beloved box!");
			}
			else if(room3InspectPuzzleBox.numKeysInserted == 2) {
				currentCamera.flashUI.ShowCallout("I can activate the box's mechanism now.");
			}
			else if(room3InspectPuzzleBox.diePuzzleSolved) {
				// Once the label is cleaned, the fuse hints take over. A correct grid beats all
				// fuses inserted, and then the first source still holding a fuse is named in the
				// order paint can, bottom step, fuse box; if all three fuses are taken, one must
				// be in hand.
				if(room3FreezerMess.labelCleaned) {
					if(room3FuseManager.fusesSetCorrectly) {
						currentCamera.flashUI.ShowCallout("Maybe the grid patterns can help me open the box?");
					}
					else if(room3FuseManager.allFusesInserted) {
						currentCamera.flashUI.ShowCallout("I suppose I really blew a fuse at Sarah...");
					}
					else if(!room3PaintCan.fuseTaken) {
						currentCamera.flashUI.ShowCallout("Is there something inside the paint can?");
					}
					else if(!room3BottomStep.fuseTaken) {
						currentCamera.flashUI.ShowCallout("I should investigate the stairs.");
					}
					else if(!room3FuseBoxBottom.fuseTaken) {
						currentCamera.flashUI.ShowCallout("There's a loose fuse in the fuse box.");
					}
					else {
						currentCamera.flashUI.ShowCallout("I have a fuse to install!");
					}
				}
				else if(room3InspectRag.cleanerAdded) {
					currentCamera.flashUI.ShowCallout("This rag should clean up gunk nicely.");
				}
				else if(room3InspectCleaner.lidRemoved) {
					// With the cleaner open, the rag, paint-can lid and screwdriver flags decide
					// which step toward the rag is hinted.
					if(room3PaintCan.ragTaken) {
						currentCamera.flashUI.ShowCallout("The Gunk Gone needs to be applied to a rag.");
					}
					else if(room3PaintCan.lidRemoved) {
						currentCamera.flashUI.ShowCallout("A rag rests on the paint can's rim.");
					}
					else if(room3Wheel.screwdriverTaken) {
						currentCamera.flashUI.ShowCallout("If only I could pry open the paint can...");
					}
					else {
						currentCamera.flashUI.ShowCallout("There's an item on the ground.");	
					}
				}
				else if(room3FloorWrench.wrenchTaken) {
					if(room3CleaningBottle.cleanerTaken) {
						currentCamera.flashUI.ShowCallout("I can unscrew the cleaner.");
					}
					else {
						currentCamera.flashUI.ShowCallout("There's an item on the table.");	
					}
				}
				else if(room3FloorWrench.wrenchAvailable) {
					currentCamera.flashUI.ShowCallout("There's an item on the ground.");	
				}
				else if(room3CleaningBottle.baseballTaken) {
					currentCamera.flashUI.ShowCallout("I'm itching to throw a fastball.");	
				}
				else {
					currentCamera.flashUI.ShowCallout("There's an item on the table.");
				}
			}
			else if(room3FreezerRight.boxRemoved) {
				if(room3SuitcaseZoom.photoTaken) {
					currentCamera.flashUI.ShowCallout("That damn vacation. The coordinates should help me open the box.");
				}
				else {
					currentCamera.flashUI.ShowCallout("I should search my suitcase.");
				}
			}
			else if(room3FreezerRight.freezerOpen) {
				if(room3Wheel.screwdriverTaken) {
					currentCamera.flashUI.ShowCallout("I should chip the ice from the box!");
				}
				else {
					currentCamera.flashUI.ShowCallout("There's an item on the ground.");
				}
			}
			else if(room3FreezerLock.freezerUnlocked) {
				currentCamera.flashUI.ShowCallout("What's in the freezer?");
			}
			else if(room3SoupCans.keyTaken) {
				currentCamera.flashUI.ShowCallout("This key unlocks the freezer.");
			}
			else {
				currentCamera.flashUI.ShowCallout("I should investigate the shelves.");
			}	
		}
		else if(room3Wheel.wheelAdded) {
			if(room3InspectPickAxe.pickAxeAssembled) {
				currentCamera.flashUI.ShowCallout("I buried something under the freezer...");
			}
			else if(room3Floor.pickHeadTaken) {
				if(room3Stool.legRemoved) {
					currentCamera.flashUI.ShowCallout("I think I can make a pickaxe!");
				}
				else if(room3Stool.legCut) {
					currentCamera.flashUI.ShowCallout("I should take the leg from the broken stool.");
				}
				else if(room3Suitcase.sawTaken) {
					currentCamera.flashUI.ShowCallout("I can saw wooden objects.");	
				}
				else {
					currentCamera.flashUI.ShowCallout("I should look in the suitcase.");	
				}
			}
			else {
				currentCamera.flashUI.ShowCallout("There's an object beneath the freezer.");	
			}
		}
		else if(room3Vice.wheelTaken) {
			currentCamera.flashUI.ShowCallout("I think I can attach this wheel somewhere.");	
		}
		else if(room3Vice.cleanerApplied) {
			currentCamera.flashUI.ShowCallout("I should take the wheel from the vice.");	
		}
		else if(room3Box.oilcanTaken) {
			currentCamera.flashUI.ShowCallout("I can loosen the vice now.");	
		}
		else if(!room3InspectBoxCutter.bladeIn) {
			currentCamera.flashUI.ShowCallout("I should open the package and investigate!");	
		}
		else if(room3PaintCan.boxcutterTaken) {
			currentCamera.flashUI.ShowCallout("I can extend the boxcutter's blade.");	
		}
		else {
			currentCamera.flashUI.ShowCallout("There's an item on the table.");	
		}
	}
}
