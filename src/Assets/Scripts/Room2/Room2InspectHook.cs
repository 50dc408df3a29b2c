using UnityEngine;

/// <summary>
/// Only the hover cursor swap does anything; inspect start, end and click stay empty.
/// </summary>
public class Room2InspectHook : InspectItemManager 
{	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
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
