/*
 * Runs the puzzle box's inspect view as a chain of locks. Turning three dice, animated in Update,
 * to faces 2, 1 and 3 opens one side and makes key1 clickable; raising exactly tiles 1, 4, 5, 7
 * and 10 opens the other side and makes key2 clickable. The taken keys go back into the opened
 * lock face, key 1 first, and a further click turns the cylinder, which opens the lid and finally
 * makes the jaw clickable. Moving flags, cleared by Update or by iTween callbacks, block clicks
 * during each animation.
 */
using UnityEngine;
using System.Collections.Generic;

/*
Class Name: Room3InspectPuzzleBox
Description: Handles the inspect view of the puzzle box
*/
public class Room3InspectPuzzleBox : InspectItemManager {
	
	//References
	public Room3FuseManager room3FuseManager;
	public List<GameObject> dieList;
	/// <summary>
	/// True while Update turns a die toward targetRot; DieClick ignores clicks until it clears.
	/// </summary>
	public bool dieMoving;
	private Quaternion targetRot;
	public bool diePuzzleSolved;
	/// <summary>
	/// Zero-based index into dieList of the die being turned, kept between DieClick and the Update
	/// frames that finish its turn.
	/// </summary>
	public int dieRotationIndex;
	public GameObject toggle;
	public bool toggleUp;
	public bool toggleMoving;
	public GameObject puzzleBox;
	public GameObject key1;
	public GameObject key2;
	public GameObject boxLid;
	public GameObject jaw;
	public List<GameObject> tileList;
	public Material tileMatA;
	public Material tileMatB;
	public int tileIndex;
	public bool tileSelected;
	public bool tileMoving;
	public bool tilePuzzleSolved;
	public bool lockFaceOpen;
	/// <summary>
	/// Counts keys shown in the lock face; OpenLidLock turns the cylinder only when it is exactly
	/// 2.
	/// </summary>
	public int numKeysInserted;
	public GameObject insertedKey1;
	public GameObject insertedKey2;
	public bool keysRotated;
	public GameObject lockCylinder;
	public bool jawTaken;
	public bool boxUnlocked;
	public float rotateSpeed = 300.0f;
	public bool key1Taken;
	public bool key2Taken;

	void Start () {
		toggleUp = false;
		dieMoving = false;
		toggleMoving = false;
		// Keys and jaw start unclickable; their colliders are enabled only when the matching
		// puzzle or the lid animation finishes.
		key1.collider.enabled = false;
		key2.collider.enabled = false;
		jaw.collider.enabled = false;
		lockFaceOpen = false;
		insertedKey1.SetActive(false);
		insertedKey2.SetActive(false);
		keysRotated = false;
		diePuzzleSolved = false;
		tilePuzzleSolved = false;
		// Gives targetRot a value before the first click; Update ignores it until DieClick sets
		// dieMoving.
		targetRot = dieList[0].transform.rotation;
		jawTaken = false;
		boxUnlocked = false;
		key1Taken = false;
		key2Taken = false;
	}
	
	void Update () {
		//Wait on die
		if(!dieMoving) {
			return;
		}
		GameObject dieRotated = dieList[dieRotationIndex];
		// RotateTowards moves at most rotateSpeed * deltaTime degrees and stops on the target. At
		// 300 deg/s and 60 fps that is 5 degrees a frame, so a 90-degree turn ends after about 18
		// frames, and then the else branch runs once.
		if(targetRot != dieRotated.transform.rotation) {
			dieRotated.transform.rotation = Quaternion.RotateTowards(dieRotated.transform.rotation, targetRot, rotateSpeed * Time.deltaTime);
		}
		else {
			DieTurnComplete();
			dieMoving = false;
		}
	}
	
	////////////////////////////////////////////
	//Puzzle Lock Stuff
	////////////////////////////////////////////
	//Click on face of lock
	public void OpenLidLock() {
		// The first click only plays the lid's OpenLock animation. Later clicks turn the cylinder
		// once, and only with both keys inserted; otherwise they do nothing.
		if(lockFaceOpen) {
			//Rotate the lock cylinder
			if(numKeysInserted == 2 && !keysRotated) {
				iTween.RotateBy(lockCylinder, iTween.Hash("y", -0.8f, "time", 1.5f, "easetype", "EaseOutQuad", "oncomplete", "CylinderRotationComplete", "oncompletetarget", gameObject));
				AudioController.Play("PuzzleLockTurn");
				// Set before the 1.5 s tween ends, so clicks during the turn cannot start it
				// again.
				keysRotated = true;
			}
			else {
				return;	
			}
		}
		else {
			//Open lid
			AudioController.Play("PuzzleBoxLid");
			boxLid.animation.Play("OpenLock");
			lockFaceOpen = true;
		}
	}
	//Room for animation
	public void CylinderRotationComplete() {
		OpenBoxLid();
	}
	
	////////////////////////////////////////////
	//Puzzle Die
	////////////////////////////////////////////
	public void DieClick(int dieNum) {
		//Wait on animation or puzzle complete	
		if(dieMoving || diePuzzleSolved) {
			return;
		}
		// dieNum is 1-based; for example, dieNum 3 turns dieList[2].
		dieRotationIndex = dieNum - 1;
		GameObject dieRotated = dieList[dieRotationIndex];
		
		//Calculate the die's new rotation
		targetRot = dieRotated.transform.rotation;
		// Right-multiplying applies the turn in the die's local space. InverseTransformDirection
		// converts the parent's up axis (toggle up) or right axis (toggle down) into that space,
		// so each click adds 90 degrees about one of the parent's axes.
		targetRot = targetRot * Quaternion.AngleAxis(90.0f, dieRotated.transform.InverseTransformDirection(toggleUp ? dieRotated.transform.parent.up : dieRotated.transform.parent.right));
		
		//Visibly turn the die
		dieMoving = true;	
	}
	public void DieTurnComplete() {
		ClickPuzzleDie cpd = dieList[0].GetComponent<ClickPuzzleDie>();
		int d1 = cpd.GetFacingSide();
		
		cpd = dieList[1].GetComponent<ClickPuzzleDie>();
		int d2 = cpd.GetFacingSide();
		
		cpd = dieList[2].GetComponent<ClickPuzzleDie>();
		int d3 = cpd.GetFacingSide();
		
		//If the sides are correct then some stuff
		if(d1 == 2 && d2 == 1 && d3 == 3) {
			AudioController.Play("PuzzleBoxSideDoorOpen");
			puzzleBox.animation.Play("side1");
			key1.collider.enabled = true;
			diePuzzleSolved = true;
			//Remove photo from inventory
			if(room3FuseManager.fusesSetCorrectly) {
				MyCamera currentCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
				currentCamera.flashUI.RemoveItem("photo");
			}
		}
	}
	////////////////////////////////////////////
	//Puzzle Toggle
	////////////////////////////////////////////
	public void ClickToggle() {
		if(toggleMoving) {
			return;	
		}
		AudioController.Play("PuzzleBoxToggle");
		// toggleUp flips at once, before the 0.3 s move ends, and it decides the axis used by the
		// next DieClick.
		if(toggleUp) {
			iTween.MoveBy(toggle, iTween.Hash("z", -0.25f, "time", 0.3f, "easetype", "linear", "oncomplete", "ToggleMoveComplete", "oncompletetarget", gameObject));
			toggleUp = false;
		}
		else {
			iTween.MoveBy(toggle, iTween.Hash("z", 0.25f, "time", 0.3f, "easetype", "linear", "oncomplete", "ToggleMoveComplete", "oncompletetarget", gameObject));
			toggleUp = true;
		}
		toggleMoving = true;
	}
	
	////////////////////////////////////////////
	//Puzzle 2
	////////////////////////////////////////////
	public void ClickTile(int tileNum) {
		//Puzzle solved or tile moving
		if(tilePuzzleSolved || tileMoving) {
			return;
		}
		AudioController.Play("TilePressed");
		// tileIndex and tileSelected record this click for TileMoveComplete. tileMoving blocks new
		// clicks until then, so both still describe the same tile when the callback runs.
		tileIndex = tileNum - 1;
		GameObject tileSelectedObject = tileList[tileNum - 1];
		ClickPuzzleBoxTile cpbt = tileSelectedObject.GetComponent<ClickPuzzleBoxTile>();
		//Animate tile raising
		if(!cpbt.selected) {
			iTween.MoveBy(tileSelectedObject, iTween.Hash("y", -0.15f, "time", 0.06f, "easetype", "linear", "oncomplete", "TileMoveComplete", "oncompletetarget", gameObject));
			cpbt.selected = true;
			tileSelected = true;
		}
		//Animate tile unraising
		else {
			cpbt.selected = false;
			iTween.MoveBy(tileSelectedObject, iTween.Hash("y", 0.15f, "time", 0.06f, "easetype", "linear", "oncomplete", "TileMoveComplete", "oncompletetarget", gameObject));
			tileSelected = false;
		}
		tileMoving = true;
	}
	//Callback
	public void TileMoveComplete() {
		tileMoving = false;
		if(!tileSelected) {
			tileList[tileIndex].renderer.material = tileMatA;
		}
		else {
			tileList[tileIndex].renderer.material = tileMatB;
		}
		//Evaluate if puzzle shape is correct
		List<int> shapeList = new List<int>();
		shapeList.Add(1);
		shapeList.Add(4);
		shapeList.Add(5);
		shapeList.Add(7);
		shapeList.Add(10);
		
		List<int> playerList = new List<int>();
		//Get all the selected tiles from the shape
		for(int i = 0; i < tileList.Count; i++) {
			ClickPuzzleBoxTile cpbt = tileList[i].GetComponent<ClickPuzzleBoxTile>();
			if(cpbt.selected) {
				playerList.Add(i + 1);
			}
		}
		//If the lists have the same size, compare all elements
		if(shapeList.Count == playerList.Count) {
			int numCorrect = 0;
			for(int i = 0; i < playerList.Count; i++) {
				if(shapeList[i] == playerList[i]) {
					numCorrect++;
				}
			}
			if(numCorrect == 5) {
				//Correct shape!
				AudioController.Play("PuzzleBoxSideDoorOpen");
				puzzleBox.animation.Play("side2");
				key2.collider.enabled = true;
				tilePuzzleSolved = true;
			}
		}
	}
	
	public void TakePuzzleKey(int keyNum) {
		MyCamera currentCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// If the flashUI check fails, the method returns before any change and the key stays in
		// the box.
		if(!currentCamera.flashUI.VerifyInventoryRoom()) {
			return;
		}
		AudioController.Play("TakePuzzleBoxKey");
		// Any keyNum other than 1 is handled as key 2.
		if(keyNum == 1) {
			key1.SetActive(false);
			currentCamera.flashUI.GetItem("puzzkey1");
			currentCamera.flashUI.SetInspectHighlight(46);
			GameManager.instance.InspectObject(46);
			key1Taken = true;
		}
		else {
			key2.SetActive(false);
			currentCamera.flashUI.GetItem("puzzkey2");
			currentCamera.flashUI.SetInspectHighlight(47);
			GameManager.instance.InspectObject(47);
			key2Taken = true;
		}
	}
	
	public void OpenBoxLid() {
		AudioController.Play("PuzzleBoxLidOpen");
		iTween.RotateBy(boxLid, iTween.Hash("x", -0.25f, "time", 1.1f, "easetype", "EaseOutQuad", "oncomplete", "OpenBoxComplete", "oncompletetarget", gameObject));
	}
	
	public void OpenBoxComplete() {
		jaw.collider.enabled = true;
	}
	
	public void InsertPuzzleKey(int keyNum) {
		MyCamera currentCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		//Check if the key actually fits in there
		if(!lockFaceOpen) {
			// Keys are refused until OpenLidLock has opened the lock face, and the item is
			// returned to the inventory.
			currentCamera.flashUI.ReturnInventoryItem();
			return;
		}
		// The first key inserted must be key 1; any other is returned to the inventory.
		if(numKeysInserted == 0) {
			//Check key 1
			if(keyNum == 1) {
				AudioController.Play("InsertPuzzleKey");
				insertedKey1.SetActive(true);
				numKeysInserted++;
				currentCamera.flashUI.RemoveItem("puzzkey1");
			}
			else {
				currentCamera.flashUI.ReturnInventoryItem();
			}
		}
		else {
			AudioController.Play("InsertPuzzleKey");
			insertedKey2.SetActive(true);
			currentCamera.flashUI.RemoveItem("puzzkey2");
			numKeysInserted++;
			boxUnlocked = true;
		}
	}
	
	public void TakeJaw() {
		MyCamera currentCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if(!currentCamera.flashUI.VerifyInventoryRoom()) {
			return;
		}
		AudioController.Play("PickUpScrewdriver");
		currentCamera.flashUI.RemoveItem("puzzlebox");
		currentCamera.flashUI.GetItem("jawbone");
		jaw.SetActive(false);
		currentCamera.flashUI.SetInspectHighlight(45);
		GameManager.instance.InspectObject(45);
		jawTaken = true;
	}
	
	public void ToggleMoveComplete() {
		toggleMoving = false;
	}
	
	public override void StartInspect() {
		
	}
	
	public override void EndInspect() {
		
	}
	
	
	public void OnMouseDown() {
		
	}
	
	void OnMouseEnter() {
		GameManager.instance.SwapCursor("interact");
	}
	
	void OnMouseExit() {
		GameManager.instance.SwapCursor("pointer");
	}
	
	
}
