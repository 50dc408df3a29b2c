/*
 * Holds the switch array the player flips on the wound mouse, separate from Room1InspectMouse's
 * own array. Room1MouseHoleA reads this array when the mouse runs, and TestMouseCombination counts
 * the switches that match the target pattern.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room1InspectMouseWindingKey : InspectItemManager {
	public List<int> switchArray;
	public List<int> solutionArray;
	public bool windingKeyRunning;
	public AudioObject mouseRunningLoop;
	// Use this for initialization
	void Start() {
		switchArray = new List<int>{1, 0, 1, 0, 0, 1};
		windingKeyRunning = false;
	}

	// Update is called once per frame
	void Update () {
	}
	
	public override void StartInspect(){}
	public override void EndInspect(){}

	public void PlayMouseRunningLoop(bool fade){}
	public void RunWheel(){}
	
	public void MouseButtonClick(int switchNum, GameObject switchObject){
		AudioController.Play("MouseSwitch");
		//Flip the switchArray value
		if(switchArray[switchNum-1] == 1){
			iTween.MoveBy(switchObject, iTween.Hash("x", -0.65f, "time", 0.2f, "easetype", "Linear"));
			switchArray[switchNum-1] = 0;
		}else{
			iTween.MoveBy(switchObject, iTween.Hash("x", 0.65f, "time", 0.2f, "easetype", "Linear"));
			switchArray[switchNum-1] = 1;
		}
	}

	/// <summary>
	/// Returns 0 to 6. From the starting {1,0,1,0,0,1} it returns 3, and flipping switches 1, 3 and
	/// 5 brings it to 6.
	/// </summary>
	public int TestMouseCombination(){
		int correctValues = 0;
		List<int> correctInds = new List<int>{0, 0, 0, 0, 1, 1};
		for(int i = 0; i < correctInds.Count; i++){
			if(switchArray[i] == correctInds[i]){
				correctValues++;
			}
		}
		return correctValues;
	}
}
