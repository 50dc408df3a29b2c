/*
 * Arrow-and-dial puzzle: each arrow button points in one of eight directions, and each direction
 * names one of 16 dials. RotateArrow steps an arrow on, then SetNumberDials recounts how many
 * arrows point at each dial and turns the dials to match. When the first dial settles,
 * TestPuzzleCombination checks the counts against the solution; success drains the sink and locks
 * the arrows.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room1RouterBoxPuzzle : CamManager {
	
	public List<GameObject> arrowButtonArray = new List<GameObject>();
	public List<GameObject> numberDialArray = new List<GameObject>();
	public List<int> numberDialValues = new List<int>();
	
	public Room1DrainFloor room1DrainFloor;
	public LightbulbManager lightbulbManager;
	public Room1Dumbwaiter room1Dumbwaiter;
	public Room1RumbleManager room1RumbleManager;
	public Room1RouterBox room1RouterBox;
	public Room1Sink room1Sink;
	
	public bool puzzleSinkTransition;
	
	public bool puzzleSolved;
	public bool arrowRotating;
	
	/// <summary>
	/// Target count per dial: dials 3, 8, 11 and 14 need 1, 3, 2 and 3 arrows, which sum to 9, one
	/// for each row of arrowDataArray; the colour getters read these four dials.
	/// </summary>
	private int[] solutionArray = {0,0,1,0, 0,0,0,3, 0,0,2,0, 0,3,0,0};
	/// <summary>
	/// Row i is arrow i, column d-1 is direction d, and each value is a 1-based dial number; for
	/// example, arrow 1 pointing in direction 2 counts toward dial 16.
	/// </summary>
	private int[,] arrowDataArray = {{7,16,13,8,6,1,2,3}, {7,11,14,10,6,2,3,4}, {7,9,15,12,6,3,4,5}, {9,15,13,10,8,6,2,4}, {9,16,14,12,8,1,3,5}, {9,11,15,13,8,2,4,7}, {11,14,13,12,10,8,2,5}, {11,15,14,13,10,6,3,7}, {11,16,15,14,10,1,4,9}};
	
	void Start () {
		foreach(GameObject arrowButton in arrowButtonArray) {
			arrowButton.collider.enabled = false;
		}
		for(int i = 0; i < 16; i++) {
			numberDialValues.Add(0);
		}
		SetNumberDials(false);
		puzzleSinkTransition = false;
		puzzleSolved = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public override void MouseDown() {
		GameManager.instance.SwitchCam(this);
	}
	
	public void RotateArrow(int arrowNum) {
		if(arrowRotating) {
			return;
		}
		// -0.125 of a turn is 45 degrees, one of the eight directions; direction 8 wraps back to
		// 1.
		iTween.RotateBy(arrowButtonArray[arrowNum - 1], iTween.Hash("x", -0.125f, "time", 0.25f, "easetype", "EaseOutQuad", "oncomplete", "RotateComplete", "oncompletetarget", this.gameObject));
		ClickPuzzleArrow arrow = arrowButtonArray[arrowNum - 1].GetComponent(typeof(ClickPuzzleArrow)) as ClickPuzzleArrow;
		int pointing = arrow.pointingDirection;
		if(pointing == 8) {
			pointing = 1;
		}
		else {
			pointing++;
		}
		arrow.pointingDirection = pointing;
		arrowRotating = true;
		AudioController.Play("ArrowTurn");
		AudioController.Play("DialRoll");
		SetNumberDials(true);
	}
	
	public void RotateComplete() {
		arrowRotating = false;
	}
	
	public void SetNumberDials(bool runComplete) {
		for(int i = 0; i < 16; i++) {
			numberDialValues[i] = 0;
		}
		for(int i = 0; i < arrowButtonArray.Count; i++) {
			ClickPuzzleArrow arrow = arrowButtonArray[i].GetComponent(typeof(ClickPuzzleArrow)) as ClickPuzzleArrow;
			int pointing = arrow.pointingDirection;
			int num = arrowDataArray[i, pointing - 1];
			numberDialValues[num - 1]++;
		}
		for(int i = 0; i < numberDialValues.Count; i++) {
			int value = numberDialValues[i];
			if(i == 0 && runComplete) {
				// Each arrow aimed at a dial turns it a further 60 degrees. Only dial 1's tween
				// carries the callback, so the check runs once per click, 0.8 seconds later, and
				// never from Start.
				iTween.RotateTo(numberDialArray[i], iTween.Hash("z", -60 * value, "time", 0.8f, "easetype", "spring", "oncomplete", "TestPuzzleCombination", "oncompletetarget", this.gameObject));
			}
			else {
				iTween.RotateTo(numberDialArray[i], iTween.Hash("z", -60 * value, "time", 0.8f, "easetype", "spring"));
			}
		}
	}
	
	public void TestPuzzleCombination() {
		// A correct combination is ignored until the drain is removed, the top bulb is lit and the
		// dumbwaiter door is open.
		if(!room1DrainFloor.drainRemoved || !lightbulbManager.topLit || !room1Dumbwaiter.doorOpen) {
			return;
		}
		int correctCombo = 0;
		for(int i = 0; i < numberDialValues.Count; i++) {
			if(numberDialValues[i] == solutionArray[i]) {
				correctCombo++;
			}
		}
		if(correctCombo == 16) {
			print("you win dipshit");
			AudioController.Play("PuzzleComplete");
			room1Sink.DrainSink();
			puzzleSolved = true;
			int camManagersCount = GameManager.instance.camManagersList.Count;
			// The camera moves to the sink only when this puzzle is the last entry in
			// camManagersList; leaving arrowRotating set then makes RotateArrow ignore further
			// clicks.
			if(camManagersCount > 0 && GameManager.instance.camManagersList[camManagersCount - 1] == this) {
				GameManager.instance.SwitchCam(room1Sink);
			}
			arrowRotating = true;
		}
		else {
			
		}
	}
	
	public int GetYellowDialValue() {
		return numberDialValues[2];
	}
	
	public int GetBlueDialValue() {
		return numberDialValues[7];
	}
	
	public int GetGreenDialValue() {
		return numberDialValues[10];
	}
	
	public int GetRedDialValue() {
		return numberDialValues[13];
	}
	
	public override void EnterCam () {
		foreach(GameObject arrowButton in arrowButtonArray) {
			arrowButton.collider.enabled = true;
		}
		room1RumbleManager.ForceRumbleAnimReset();
	}
	
	public override void ExitCam () {
		foreach(GameObject arrowButton in arrowButtonArray) {
			arrowButton.collider.enabled = false;
		}
		// On the first exit after solving, this view and the router box are removed from the
		// manager list; puzzleSinkTransition keeps it from repeating.
		if(puzzleSolved && !puzzleSinkTransition) {
			GameManager.instance.RemoveFromManagerList(this);
			GameManager.instance.RemoveFromManagerList(room1RouterBox);
			puzzleSinkTransition = true;
		}
	}
}
