/*
 * Inspect handler for the matchbook. PushMatchBox slides the inner box in or out, and the match is
 * clickable only while the box is out. TakeMatch moves the match into the inventory, and
 * LightMatch swaps the match and matchbook for a lit match; both switch the inspect view.
 */
using UnityEngine;

public class Room2InspectMatchbook : InspectItemManager
{
	public bool slideOut;
	/// <summary>
	/// True while the slide tween runs; PushSlideComplete clears it.
	/// </summary>
	public bool slideAnim;
	public GameObject boxSlider;
	public GameObject match;
	
	public bool matchLit;
	public bool matchTaken;
	
	// Use this for initialization
	void Start ()
	{
		slideOut = false;
		slideAnim = false;
		match.collider.enabled = false;
		
		matchLit = false;
		matchTaken = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void TakeMatch()
	{
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// The match stays in the box when the inventory is full.
		if(!myCam.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		
		match.SetActive(false);
		
		AudioController.Play("TakeMatchFromMatchbox");
		myCam.flashUI.GetItem("match");
		GameManager.instance.SwapCursor("pointer", true);
		matchTaken = true;
		
		myCam.flashUI.SetInspectHighlight(13); //inspect match_In Your Hand
		GameManager.instance.InspectObject(13);
	}
	
	public void PushMatchBox()
	{
		if(slideAnim)
		{
			return;
		}
		
		if(slideOut)
		{
			// Slides the box back in by 3 on z over 0.3 seconds; the match stops being clickable
			// immediately.
			iTween.MoveBy(boxSlider,iTween.Hash("z",3.0f,"time",0.3f,"easetype","Linear","oncomplete","PushSlideComplete","oncompletetarget",this.gameObject));
			slideOut = false;
			match.collider.enabled = false;
		}
		else
		{
			// Slides the box out by 3 on z; the match is clickable from the start of the move.
			iTween.MoveBy(boxSlider,iTween.Hash("z",-3.0f,"time",0.3f,"easetype","Linear","oncomplete","PushSlideComplete","oncompletetarget",this.gameObject));
			match.collider.enabled = true;
			slideOut = true;
		}
		slideAnim = true;
		AudioController.Play("MatchbookSlide");
	}
	
	public void LightMatch()
	{
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		
		AudioController.Play("LightMatch");
		// Removes two items before adding one and, unlike TakeMatch, does not check for inventory
		// room.
		myCam.flashUI.RemoveItem("match");
		myCam.flashUI.RemoveItem("matchbook");
		myCam.flashUI.GetItem("matchlit");
		
		myCam.flashUI.SetInspectHighlight(15); //inspect lit match_in Your Hand
		GameManager.instance.InspectObject(15);
		
		matchLit = true;
	}
	
	public void PushSlideComplete()
	{
		slideAnim = false;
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
