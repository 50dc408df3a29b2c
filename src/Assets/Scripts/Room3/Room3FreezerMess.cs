/*
 * Handles the residue-covered warning label on the freezer. Applying the cleaner directly only
 * shows a hint and returns the item to the inventory. CleanMess succeeds only once the rag from
 * Room3InspectRag holds cleaner; it then uses up the rag and swaps the label texture for the
 * cleaned one. After that, ClickMess no longer shows its callout.
 */
using UnityEngine;

public class Room3FreezerMess : CamManager
{
	public GameObject freezerLid;
	public Room3InspectRag room3InspectRag;
	public Room3InspectCleaner room3InspectCleaner;
	public Texture warningLabelCleaned;
	public GameObject label;
	public bool labelCleaned;
	
	void Start()
	{
		labelCleaned = false;
	}
	
	void Update()
	{
	
	}
	
	public void ClickMess()
	{
		if (labelCleaned) return;
		CalloutManager.instance.ShowCallout("Goopy residue conceals a warning label.");
	}
	
	public void ApplyCleaner()
	{
		CalloutManager.instance.ShowCallout("I need a way to apply the cleaner.");		
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		camera.flashUI.ReturnInventoryItem();		
	}
	
	public void CleanMess()
	{
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if (!room3InspectRag.cleanerAdded)
		{
			CalloutManager.instance.ShowCallout("I can't clean off the sticky mess.");
			camera.flashUI.ReturnInventoryItem();
		}
		else
		{
			AudioController.Play("FreezerClean");
			camera.flashUI.RemoveItem("rag");
			// _MainTex is the standard name of a material's main texture property.
			label.renderer.material.SetTexture("_MainTex", warningLabelCleaned);
			labelCleaned = true;
		}
	}
	
	public override void MouseDown()
	{
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam()
	{
		freezerLid.collider.enabled = false;
	}
	
	public override void ExitCam()
	{
		freezerLid.collider.enabled = true;
	}
	
}
