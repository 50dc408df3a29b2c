using UnityEngine;

/// <summary>
/// Camera view of the cabinet top where the pencil lies. pencilTaken is set once the pencil reaches
/// the inventory.
/// </summary>
public class Room5FileCabinetTop : CamManager 
{
	
	public GameObject pencil;
	public bool pencilTaken;
	
	// Use this for initialization
	void Start () 
	{
		pencilTaken = false;
		// The pencil can only be clicked while this cam is active.
		pencil.collider.enabled = false;
	}	// end start
	
	// Update is called once per frame
	void Update () 
	{
		
	}	// end update
	
	// pick up pencil
	public void PickUpPencil()
	{
		// check for inventory room
		MyCamera myCamera = FindObjectOfType (typeof(MyCamera)) as MyCamera;
		// With a full inventory the pencil stays where it is and pencilTaken stays false.
		if (!myCamera.flashUI.VerifyInventoryRoom()) {
			return;
		}
		
		// add pencil to inventory and play sound
		pencil.SetActive (false);
		AudioController.Play ("PickUpKeyCard");
		myCamera.flashUI.GetItem ("pencil2");
		pencilTaken = true;
	}	// end click pencil
	
	// check for mouse click
	public override void MouseDown() {
		
		GameManager.instance.SwitchCam (this);
	}	// end mousedown
	
	// player is entering cam
	public override void EnterCam() {
		
		pencil.collider.enabled = true;
	}	// end entercam
	
	// player is exiting cam
	public override void ExitCam() {
		
		pencil.collider.enabled = false;
	}	// end exitcam
}
