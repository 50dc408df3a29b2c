/*
 * Inspect handler for the cane: InsertHook shows the hook, plays its attach animation and sets
 * hookAttached, which the hint logic reads; hovering switches the cursor to interact.
 */
using UnityEngine;

public class Room2InspectCane : InspectItemManager
{
	public GameObject hook;
	public bool hookAttached;
	
	// Use this for initialization
	void Start ()
	{
		// The hook stays hidden until it is attached.
		hook.SetActive(false);
		hookAttached = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void InsertHook()
	{
		AudioController.Play("ScrewHook");
		hook.SetActive(true);
		hook.animation.Play();
		
		hookAttached = true;
	}
	
	public override void StartInspect(){
		
	}
	
	public override void EndInspect(){
			
	}
	
	//INSPECT ITEM SPECIFIC
	public void OnMouseDown()
	{

	}
	
	private void OnMouseEnter()
	{
		GameManager.instance.SwapCursor("interact", false);
	}
	
	private void OnMouseExit()
	{
		GameManager.instance.SwapCursor("pointer", false);
	}
}
