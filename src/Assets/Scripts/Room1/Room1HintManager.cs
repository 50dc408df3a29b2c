/*
 * Picks one hint callout from the state of Room 1's puzzles, testing conditions in a fixed order
 * that starts from the button being inserted. The first true branch wins, so later-listed hints
 * never show once an earlier condition holds. It only reads flags and dial getters from the
 * referenced components, and it writes nothing but the HUD callout.
 */
using UnityEngine;

public class Room1HintManager : MonoBehaviour {
	public Room1ControlPanel room1ControlPanel;
	public Room1MouseHoleA room1MouseHoleA;
	public Room1MouseHoleB room1MouseHoleB;
	public Room1InspectMouse room1InspectMouse;
	public Room1Sink room1Sink;
	public Room1Dumbwaiter room1Dumbwaiter;
	public Room1RouterBoxPuzzle room1RouterBoxPuzzle;
	public Room1RouterBoxLock room1RouterBoxLock;
	public Room1RouterBoxBottom room1RouterBoxBottom;
	public Room1InspectPen room1InspectPen;
	public Room1Table room1Table;
	public LightbulbManager lightbulbManager;
	public Room1Lever room1Lever;
	public Room1Ring1 room1Ring1;
	public Room1DrainFloor room1DrainFloor;
	public Room1Pillow room1Pillow;
	
	public void DisplayHint(){
		// The hint goes straight to the HUD through the MyCamera found in the scene, not through
		// CalloutManager.
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		
		if(room1ControlPanel.buttonInserted){
			myCam.flashUI.ShowCallout("Push the button and get out of here!");
		}else if(room1MouseHoleB.buttonTaken){
			myCam.flashUI.ShowCallout("The elevator controls are missing a button.");
		}else if(room1MouseHoleA.mousePathedCorrectly){
			myCam.flashUI.ShowCallout("The mouse pushed something out of another hole.");
		}else if(room1InspectMouse.windingKeyRunning){
			myCam.flashUI.ShowCallout("The switches on the mouse must steer it through the walls.");
		}else if(room1Sink.keyTaken){
			if(room1Dumbwaiter.mouseTaken){
				myCam.flashUI.ShowCallout("That key could wind up the toy mouse.");
			}else{
				myCam.flashUI.ShowCallout("There's a toy mouse in the dumbwaiter.");
			}
		}else if(room1RouterBoxPuzzle.puzzleSolved){
			myCam.flashUI.ShowCallout("The sink drained. There's something in it.");
		}else if(!room1RouterBoxLock.boxUnlocked){
			if(room1InspectPen.paperclipTaken){
				myCam.flashUI.ShowCallout("I could pick the lock on the box near the drain.");
			}else if(room1Table.penTaken){
				myCam.flashUI.ShowCallout("There's more to this pen than meets the eye.");
			}else{
				myCam.flashUI.ShowCallout("I should search the table.");
			}
		}else if(!room1RouterBoxBottom.wrenchTaken){
			myCam.flashUI.ShowCallout("There's something at the bottom of the box.");
		}else if(!lightbulbManager.topLit){
			if(lightbulbManager.bulbAttached){
				myCam.flashUI.ShowCallout("Let go of the lever and let the lamp rise.");
			}else if(lightbulbManager.bulbUnscrewed){
				myCam.flashUI.ShowCallout("The lamp needs a new bulb.");
			}else if(room1Lever.weightInserted){
				myCam.flashUI.ShowCallout("The lamp's bulb is broken.");
			}else if(room1Ring1.ringRemoved){
				myCam.flashUI.ShowCallout("This weight could hold the lever down.");
			}else if(room1Ring1.boltRemoved){
				myCam.flashUI.ShowCallout("The wall ring comes loose now.");
			}else{
				myCam.flashUI.ShowCallout("The wrench fits the bolt on the wall ring.");
			}
		}else if(!room1Dumbwaiter.doorOpen){
			if(room1Dumbwaiter.doorLocked){
				myCam.flashUI.ShowCallout("The iron symbols must be turned the right way.");
			}else{
				myCam.flashUI.ShowCallout("The dumbwaiter is unlocked.");
			}
		}else if(!room1DrainFloor.drainRemoved){
			if(room1DrainFloor.boltRemoved){
				myCam.flashUI.ShowCallout("The drain plate is loose.");
			}else if(room1Pillow.coinTaken){
				myCam.flashUI.ShowCallout("A coin could turn the bolt on the drain.");
			}else{
				myCam.flashUI.ShowCallout("What's under the pillow?");
			}
		}else if(room1RouterBoxPuzzle.GetYellowDialValue() != 1){
			myCam.flashUI.ShowCallout("The yellow dial should show one.");
		}else if(room1RouterBoxPuzzle.GetBlueDialValue() != 3){
			myCam.flashUI.ShowCallout("The blue dial should show three.");
		}else if(room1RouterBoxPuzzle.GetGreenDialValue() != 2){
			myCam.flashUI.ShowCallout("The green dial should show two.");
		}else if(room1RouterBoxPuzzle.GetRedDialValue() != 3){
			myCam.flashUI.ShowCallout("The red dial should show three.");
		}else{
			myCam.flashUI.ShowCallout("The other dials must all show zero.");
		}
	}
}
