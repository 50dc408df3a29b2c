using UnityEngine;
using System.Collections.Generic;

/*
Class Name: FlashUI
Description: The C# side of the Flash HUD. The movie is not rebuilt here, so this keeps the HUD's state and prints each change
*/
public class FlashUI {
	
	//Inventory - 12 slots: the most any room can have in hand at once is about 11 (Room 4, taking everything before using anything)
	public List<string> inventory = new List<string>();
	/// <summary>
	/// The inventory is full at 12 entries, and GetItem drops anything past that.
	/// </summary>
	public int slotCount = 12;
	/// <summary>
	/// Counts snap-backs only. Nothing here resets it.
	/// </summary>
	public int returnCount;
	
	public string callout;
	public int inspectHighlight;
	/// <summary>
	/// One state per level slot 0-8, filled from the stored level0..level8 values.
	/// </summary>
	public int[] progress = new int[9];
	public bool completedGraphic;
	public bool gameUnlocked;
	public bool tutorialShown;
	public bool tutorialStuffHidden;
	public int tutorialSignpost;
	public bool levelEndingShown;
	public bool loadingShown;
	public float fadeAlpha;
	
	//////////////////////////
	//Inventory
	//////////////////////////
	public bool VerifyInventoryRoom() {
		if(inventory.Count >= slotCount) {
			MonoBehaviour.print("HUD: inventory full");
			return false;
		}
		return true;
	}
	
	public void GetItem(string id) {
		// When the inventory is full, the item is discarded and only a log line shows it.
		if(!VerifyInventoryRoom()) {
			return;
		}
		// Duplicate ids are allowed. RemoveItem then takes out only the first match.
		inventory.Add(id);
		MonoBehaviour.print("HUD: got item " + id + " (" + inventory.Count + "/" + slotCount + ")");
	}
	
	public void RemoveItem(string id) {
		// Removing an id that is not held only logs; it never throws.
		if(inventory.Remove(id)) {
			MonoBehaviour.print("HUD: removed item " + id);
		} else {
			MonoBehaviour.print("HUD: remove item " + id + " - not in inventory");
		}
	}
	
	//The dragged item snaps back to its slot
	public void ReturnInventoryItem() {
		returnCount += 1;
		MonoBehaviour.print("HUD: item returned to inventory");
	}
	
	public void SetInspectHighlight(int idx) {
		inspectHighlight = idx;
		MonoBehaviour.print("HUD: inspect highlight " + idx);
	}
	
	//////////////////////////
	//Callout
	//////////////////////////
	public void ShowCallout(string text) {
		callout = text;
		MonoBehaviour.print("HUD callout: " + text);
	}
	
	//////////////////////////
	//Level select
	//////////////////////////
	public void SetProgress(int slot, int state) {
		// A slot outside 0-8 throws IndexOutOfRangeException.
		progress[slot] = state;
		MonoBehaviour.print("HUD: level " + slot + " progress " + state);
	}
	
	public void SetCompletedGraphic(bool show) {
		completedGraphic = show;
		MonoBehaviour.print("HUD: completed graphic " + show);
	}
	
	public void SetFlashGameUnlocked(bool unlocked) {
		gameUnlocked = unlocked;
		MonoBehaviour.print("HUD: game unlocked " + unlocked);
	}
	
	public void UpdateProgress() {
		MonoBehaviour.print("HUD: level select redrawn");
	}
	
	//////////////////////////
	//Levels
	//////////////////////////
	public void DisplayLevelEnding() {
		levelEndingShown = true;
		MonoBehaviour.print("HUD: level ending");
	}
	
	public void FadeTo(float alpha, float time) {
		// Only the target alpha is kept. The duration is just logged.
		fadeAlpha = alpha;
		MonoBehaviour.print("HUD: fade to " + alpha + " in " + time + "s");
	}
	
	public void DisplayLoadingIndicator() {
		loadingShown = true;
		MonoBehaviour.print("HUD: loading");
	}
	
	//A new level is shown: loading screen off, faded in
	public void LoadLevelComplete() {
		loadingShown = false;
		// Also clears the flag set by DisplayLevelEnding.
		levelEndingShown = false;
		fadeAlpha = 0;
		MonoBehaviour.print("HUD: level load complete");
	}
	
	//////////////////////////
	//Tutorial
	//////////////////////////
	public void ShowTutorial() {
		tutorialShown = true;
		// Showing the tutorial again brings back anything HideTutorialStuff hid.
		tutorialStuffHidden = false;
		MonoBehaviour.print("HUD: show tutorial");
	}
	
	public void ShowTutorialSignpost(int step) {
		tutorialSignpost = step;
		MonoBehaviour.print("HUD: tutorial signpost " + step);
	}
	
	public void EndTutorial() {
		tutorialShown = false;
		MonoBehaviour.print("HUD: end tutorial");
	}
	
	public void FinishTutorial() {
		// Same state change as EndTutorial; only the log line differs.
		tutorialShown = false;
		MonoBehaviour.print("HUD: finish tutorial");
	}
	
	public void HideTutorialStuff() {
		tutorialStuffHidden = true;
		MonoBehaviour.print("HUD: hide tutorial stuff");
	}
}
