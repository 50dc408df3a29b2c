/*
 * Shows one of two callouts when the photo is clicked, depending on whether the green drips are
 * visible. PoisonPicture swaps the picture's main texture and shows the drips, which changes the
 * callout on later clicks.
 */
using UnityEngine;

public class Room4Photo1 : CamManager {
	
	public GameObject pictureObject;
	public GameObject greenDrips;
	public Texture poisenedPicture;
	
	void Start()
	{
		greenDrips.SetActive(false);
	}
	
	void Update()
	{
	
	}
	
	public void ClickPhoto()
	{
		if ( !greenDrips.activeInHierarchy) {
			CalloutManager.instance.ShowCallout("No! Don't make me do it!");
		}
		else {
			CalloutManager.instance.ShowCallout("I'm so sorry, Nana...");
		}
	}
	
	public void PoisonPicture()
	{
		pictureObject.renderer.material.SetTexture("_MainTex", poisenedPicture);
		greenDrips.SetActive(true);
	}

	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		
	}
	
	public override void ExitCam () {
		
	}
}
