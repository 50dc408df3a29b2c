/*
 * Handles the workbench view. Its three targets (box, picture and cleaning bottle) start with
 * colliders disabled. EnterCam enables all three and ExitCam disables them, so they respond only
 * between those calls.
 */
using UnityEngine;

public class Room3Workbench : CamManager {

	public GameObject boxTarget;
	public GameObject pictureTarget;
	public GameObject cleaningBottleTarget;
	// Use this for initialization
	void Start () {
		boxTarget.collider.enabled = false;
		pictureTarget.collider.enabled = false;
		cleaningBottleTarget.collider.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		boxTarget.collider.enabled = true;
		pictureTarget.collider.enabled = true;
		cleaningBottleTarget.collider.enabled = true;
	}
	
	public override void ExitCam () {
		boxTarget.collider.enabled = false;
		pictureTarget.collider.enabled = false;
		cleaningBottleTarget.collider.enabled = false;
	}
}
