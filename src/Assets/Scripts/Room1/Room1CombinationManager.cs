/*
 * Tracks four iron symbols, each turned a quarter at a time, and unlocks the dumbwaiter when their
 * positions match a fixed pattern. TurnSymbol starts a tween and refuses further turns until the
 * tween's oncomplete calls TurnComplete.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room1CombinationManager : MonoBehaviour {
	public Room1Dumbwaiter room1Dumbwaiter;
	public List<int> symbolPositions = new List<int>{0, 0, 0, 0}; //quarter turns of each iron symbol
	public bool symbolTurning;
	public bool combinationSolved;
	
	private int[] solutionArray = {2, 1, 3, 0};
	
	void Start () {
		symbolTurning = false;
		combinationSolved = false;
	}
	
	public void TurnSymbol(int symbolNum, string rotationAxis, GameObject symbol){
		if(symbolTurning || combinationSolved){
			return;
		}
		AudioController.Play("PuzzleLockTurn");
		iTween.RotateBy(symbol, iTween.Hash(rotationAxis, 0.25f, "time", 0.3f, "easetype", "EaseOutQuad", "oncomplete", "TurnComplete", "oncompletetarget", gameObject));
		symbolTurning = true;
		// symbolNum is 1-based (1 to 4), and positions wrap from 0 to 3, so a turn from 3 brings
		// the symbol back to 0.
		symbolPositions[symbolNum-1] = (symbolPositions[symbolNum-1] + 1) % 4;
		
		for(int i = 0; i < solutionArray.Length; i++){
			if(symbolPositions[i] != solutionArray[i]){
				return;
			}
		}
		//All symbols set - unlock the dumbwaiter
		AudioController.Play("LockOpen");
		room1Dumbwaiter.doorLocked = false;
		combinationSolved = true;
	}
	
	public void TurnComplete(){
		symbolTurning = false;
	}
}
