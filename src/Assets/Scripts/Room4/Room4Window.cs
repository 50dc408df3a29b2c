/*
 * Runs the window view: the exterior loop plays from the start at 0.35 volume and fades to 0.7
 * while this view is active and back to 0.35 on exit. OpenWindowForBox raises the window and shows
 * a package. PickUpBox takes the package into the inventory and lowers the window again. Until the
 * package is there, clicking the handle only plays a rattle.
 */
using UnityEngine;

public class Room4Window : CamManager 
{
	public GameObject windowHandleTarget;
	public GameObject window;
	
	public AudioObject exteriorSFX;
	public float startVolume;
	
	public GameObject box;
	
	// Use this for initialization
	void Start () 
	{
		windowHandleTarget.collider.enabled = false;
		
		exteriorSFX = AudioController.Play("ElevatorShaftLoop");
		// The in-view volume; the loop starts at the lower out-of-view level below.
		startVolume = 0.7f;
		exteriorSFX.volume = 0.35f;
		
		box.SetActive(false);
		box.collider.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void PickUpBox()
	{
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// With no inventory room, the package and window stay as they are.
		if(!camera.flashUI.VerifyInventoryRoom())
			return;
		
		AudioController.Play("TakeWindowPackage");
		camera.flashUI.GetItem("package");
		box.SetActive(false);
		// Lowers by the same 1.2 that OpenWindowForBox raised, but faster (0.3 s against 0.65 s).
		iTween.MoveBy(window, iTween.Hash("y", -1.2f, "time", 0.3f, "easetype", "linear"));
	}
	
	public void ClickWindow()
	{
		CalloutManager.instance.ShowCallout("Help! Help me!? Let me out of here!");
	}

	public void OpenWindowForBox()
	{
		iTween.MoveBy(window, iTween.Hash("y", 1.2f, "time", 0.65f, "easetype", "linear"));
		box.SetActive(true);
	}
	
	public void OpenWindow()
	{
		// While the package is showing, the handle does nothing.
		if(box.activeInHierarchy)
			return;
		
		AudioController.Play("WindowRattle");
		window.animation.Play();
	}
	
	public override void MouseDown( )
	{
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam()
	{
		windowHandleTarget.collider.enabled = true;
		
		FadeTo(startVolume);
		
		box.collider.enabled = true;
	}
	
	public override void ExitCam()
	{
		windowHandleTarget.collider.enabled = false;
		
		FadeTo(0.35f);
		
		box.collider.enabled = false;
	}
	
	public void FadeTo( float target)
	{
		// Tweens the loop volume over 0.8 s, with UpdateFade applying each step.
		iTween.ValueTo( gameObject, iTween.Hash( "from", exteriorSFX.volume, "to", target, "time", 0.8f, "onupdate", "UpdateFade") );
	}
	
	public void UpdateFade( float target )
	{
		exteriorSFX.volume = target;
	}
}
