/*
 * Handles cutting the inspected template. Each cut on the top or bottom hit area gives both
 * template objects a texture showing that cut, or the fully cut texture once both sides are done.
 * It then consumes the glass item on a full cut, or otherwise returns the held inventory item.
 */
using UnityEngine;

public class Room2InspectTemplate : InspectItemManager
{
	public System.Collections.Generic.List<Texture> templateTextureList; //1:top, 2:bottom, 3:cut
    public bool topCut;
    public bool bottomCut;
    public GameObject templateA;
    public GameObject templateB;

    // Use this for initialization
	void Start()
    {
        topCut = false;
        bottomCut = false;
	}
	
	// Update is called once per frame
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

    public void CutTemplate(GameObject hitTarget)
    {
        AudioController.Play("CutTemplate");
        // Any hit target not named HitTop is treated as the bottom.
        if (hitTarget.name == "HitTop")
        {
            // The earlier cut decides the texture: index 2 when the other side is already cut,
            // otherwise index 0 for the top alone; repeated top cuts just keep topCut true.
            if (bottomCut)
            {
                templateA.renderer.material.SetTexture("_MainTex", templateTextureList[2]);
                templateB.renderer.material.SetTexture("_MainTex", templateTextureList[2]);
            }
            else
            {
                templateA.renderer.material.SetTexture("_MainTex", templateTextureList[0]);
                templateB.renderer.material.SetTexture("_MainTex", templateTextureList[0]);
            }
            topCut = true;
        }
        else
        {
            if (topCut)
            {
                templateA.renderer.material.SetTexture("_MainTex", templateTextureList[2]);
                templateB.renderer.material.SetTexture("_MainTex", templateTextureList[2]);
            }
            else
            {
                templateA.renderer.material.SetTexture("_MainTex", templateTextureList[1]);
                templateB.renderer.material.SetTexture("_MainTex", templateTextureList[1]);
            }
            bottomCut = true;
        }

        //test for full cut
        MyCamera current = FindObjectOfType(typeof(MyCamera)) as MyCamera;
        // Only the second distinct side completes the cut; until then the used item goes back to
        // the inventory.
        if (topCut && bottomCut)
        {
            current.flashUI.RemoveItem("glass");
            return;
        }
        current.flashUI.ReturnInventoryItem();
    }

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
