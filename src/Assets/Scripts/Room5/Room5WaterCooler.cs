/*
 * Water cooler close-up holding a paddle combination lock: each flip from ClickCoolerHandle
 * appends its switchNum to comboString, and when the last seven flips equal targetCombo the desk's
 * center drawer opens. The paddles are clickable only while this view is active. After the puzzle
 * is solved, the view removes itself from the camera list on its next exit.
 */
using UnityEngine;

public class Room5WaterCooler : CamManager
{
				public Room5DeskDrawers room5DeskDrawers;
				public GameObject leftPaddle;
				public GameObject rightPaddle;
				public string comboString;
				public string targetCombo;
				public bool puzzleComplete;
				public bool switchToDrawer;
	
	
				// Use this for initialization
				void Start ()
				{
	
					leftPaddle.collider.enabled = false;
					rightPaddle.collider.enabled = false;
					
					puzzleComplete = false;
					switchToDrawer = false;
				}

				// Update is called once per frame
				void Update ()
				{

				}
	
				
				public void ClickWaterCoolerTop () {
							AudioController.Play ("WaterCoolerGlug");
	}
				
				public void FlipSwitch (int switchNum) {
					
						comboString += switchNum;
						
						AudioController.Play ("CoolerFlip");
						
						string lastFlips = string.Empty;
						
						
						if (comboString.Length >= 7) {
								// Example: comboString "121122112" (9 chars) gives Substring(2, 7)
								// = "1122112", so earlier wrong flips are ignored.
								lastFlips = comboString.Substring(comboString.Length - 7, 7);
						}
						if (lastFlips == targetCombo && puzzleComplete == false) {
								
								room5DeskDrawers.OpenCenterDrawer ();
								
								puzzleComplete = true;
								AudioController.Play ("DrawerUnlocked");
								
								// Jumps to the drawer view only if this cooler view is at the top
								// of the camera stack.
								if (GameManager.instance.camManagersList[GameManager.instance.camManagersList.Count-1] == this) {
										GameManager.instance.SwitchCam (room5DeskDrawers);
								}
								
						
						}
						
				}
	
				
				
				public override void MouseDown ()
				{
								GameManager.instance.SwitchCam (this);
				}
	
				
				public override void EnterCam ()
				{
						leftPaddle.collider.enabled = true;
						rightPaddle.collider.enabled = true;
				}
				
				public override void ExitCam ()
				{
								leftPaddle.collider.enabled = false;
								rightPaddle.collider.enabled = false;
								
								print ("puzzleComplete=" + puzzleComplete);
								print ("switchToDrawer=" + switchToDrawer);
								
								// switchToDrawer limits the removal to the first exit after
								// solving.
								if (puzzleComplete == true && switchToDrawer == false) {
										
										GameManager.instance.RemoveFromManagerList (this);
										switchToDrawer = true;
								}
								
								
								
				}
}
