using UnityEngine;

/// <summary>
/// Inspect item with empty inspect and click handlers; hovering only swaps the cursor to interact
/// and back.
/// </summary>
public class Room4InspectStovePot : InspectItemManager {
	
	// Use this for initialization
	void Start () {
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	public override void StartInspect(){


	}

	public override void EndInspect(){


	}


	
	public void OnMouseDown(){






		
	}
	
	
	void OnMouseEnter() {
		
		GameManager.instance.SwapCursor("interact", false);
		
	}
	
	void OnMouseExit() {
		
		
		
		GameManager.instance.SwapCursor("pointer", false);
		
		
	}
	
}
