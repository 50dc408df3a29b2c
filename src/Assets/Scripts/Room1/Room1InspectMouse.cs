/*
 * Tracks a toy mouse's six on/off switches and whether its winding key is fitted. InsertWindingKey
 * swaps the loose pieces in the inventory for the combined "mousewindingkey" item, and the
 * mouse-hole scripts read windingKeyRunning to decide what the mouse does and which item is handed
 * back.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room1InspectMouse : InspectItemManager {
	public List<int> switchArray;
	public List<int> solutionArray;
	public bool windingKeyRunning;
	public AudioObject mouseRunningLoop;
	
	// Use this for initialization
	void Start() {
		// Switch n is stored at index n-1.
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

	public void InsertWindingKey(){
		AudioController.Play("InserWindingKey");
		MyCamera cam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		
		//Add mouseWindingKey & remove empty bucket and regular mouse
		cam.flashUI.RemoveItem("emptybucket");
		cam.flashUI.RemoveItem("mouse");
		cam.flashUI.RemoveItem("windingkey");
		cam.flashUI.GetItem("mousewindingkey");
		
		//highlight item
		cam.flashUI.SetInspectHighlight(83);
		GameManager.instance.InspectObject(83);
		
		// Once set, the mouse holes hand back "mousewindingkey" and send a dropped mouse into the
		// hole.
		windingKeyRunning = true;
	}

	public void MouseButtonClick(int switchNum, GameObject switchObject){
		AudioController.Play("MouseSwitch");
		//Flip the switchArray value
		if(switchArray[switchNum-1] == 1){
			// A switch at 1 slides 0.65 left and one at 0 slides 0.65 right, so its position keeps
			// matching its value; switchNum outside 1 to 6 throws.
			iTween.MoveBy(switchObject, iTween.Hash("x", -0.65f, "time", 0.2f, "easetype", "Linear"));
			switchArray[switchNum-1] = 0;
		}else{
			iTween.MoveBy(switchObject, iTween.Hash("x", 0.65f, "time", 0.2f, "easetype", "Linear"));
			switchArray[switchNum-1] = 1;
		}
	}
}
