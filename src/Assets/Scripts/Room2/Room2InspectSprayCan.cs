/*
 * Inspect handler for the spray can whose only behaviour is swapping the cursor to interact on
 * hover and back to pointer on exit.
 */
using UnityEngine;

public class Room2InspectSprayCan : InspectItemManager
{
	void Start()
    {

    }

    void Update()
    {
    }

    /**** InspectItemManager Overrides ****/

    public override void StartInspect()
    {

    }

    public override void EndInspect()
    {

    }

    /**** End Overrides ****/

    public void OnMouseDown()
    {

    }

    void OnMouseEnter()
    {
        GameManager.instance.SwapCursor("interact");
    }

    void OnMouseExit()
    {
        GameManager.instance.SwapCursor("pointer");
    }

}
