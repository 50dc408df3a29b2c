using UnityEngine;

/// <summary>
/// Inspect view of the keycard. Only hover cursors are handled, since the start, end and click
/// hooks are empty.
/// </summary>
public class Room5InspectKeyCard : InspectItemManager 
{
	
	// Use this for initialization
	void Start () {
		
	}	// end start
	
	// Update is called once per frame
	void Update () {
		
	}	// end update
	
	// start inspect
	public override void StartInspect()
	{
		
	}	// end start inspect
	
	
	// end inspect
	public override void EndInspect()
	{
		
	}	// end end inspect
	
	// mouse click/down events that pass to game manager
	public void OnMouseDown() {
		
	}	// end on mouse down
		
	
	// mouse over events that pass to game manager
	private void OnMouseEnter() {
		
		// Hovering swaps in the interact cursor, and OnMouseExit puts the pointer back.
		GameManager.instance.SwapCursor ("interact", false);
	}	// end mouseenter
	
	// mouse over events that pass to game manager
	private void OnMouseExit() {
		
		GameManager.instance.SwapCursor ("pointer", false);
	}	// end mouseexit
}
