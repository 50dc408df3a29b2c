/*
 * Runs the soup-cooking step. A knob toggles the burner with its fire and steam particles, and
 * AddIngredient takes dropped items out of the inventory and counts them. InitSmoke starts the
 * smoke once the stove is on with five items added, and resets the vent switch. After
 * room4StoveVentSwitch reports smokeCleared, the pot replaces the potholder in the inventory, the
 * burner goes off and the knob locks. Knob and pot colliders are on only between EnterCam and
 * ExitCam.
 */
using UnityEngine;


public class Room4StoveTop : CamManager {
	
	public Room4StoveTimer room4StoveTimer;
	public Room4StoveVentSwitch room4StoveVentSwitch;
	public Room4InspectSoup room4InspectSoup;
	public int itemsAdded;
	public GameObject pot;
	public GameObject stoveKnob;
	public bool knobMoving;
	public bool stoveOn;
	public ParticleSystem burnerFire;
	public ParticleSystem burnerSteam;
	public ParticleSystem poisonCloud;
	public bool potRemoved;
	public ParticleSystem stoveSmoke;
	public bool smokeTriggered;
	public bool addedMeat;
	public bool addedLemon;
	public bool addedKudzu;
	public bool addedCan;
	public bool addedSprout;

	void Start()
	{
		itemsAdded = 0;
		stoveKnob.collider.enabled = false;
		knobMoving = false;
		stoveOn = false;
		burnerFire.enableEmission = false;
		burnerSteam.enableEmission = false;
		potRemoved = false;
		poisonCloud.enableEmission = false;
		smokeTriggered = false;
		stoveSmoke.enableEmission = false;
		addedMeat = false;
		addedLemon = false;
		addedKudzu = false;
		addedCan = false;
		addedSprout = false;
	}
	
	void Update()
	{
	
	}
	
	public void TurnKnob()
	{
		// potRemoved locks the knob once the pot is taken; knobMoving blocks it during the 0.4 s
		// turn.
		if ( knobMoving || potRemoved) {
			return;
		}
		if ( stoveOn) {
			iTween.RotateBy(stoveKnob, iTween.Hash ("z", -0.3f, "time", 0.4f, "easetype", "EaseOutQuad", "oncomplete", "KnobTurnComplete", "oncompletetarget", this.gameObject));
			stoveOn = false;
			burnerFire.enableEmission = false;
			burnerSteam.enableEmission = false;
		}
		else {
			iTween.RotateBy(stoveKnob, iTween.Hash ("z", 0.3f, "time", 0.4f, "easetype", "EaseOutQuad", "oncomplete", "KnobTurnComplete", "oncompletetarget", this.gameObject));
			stoveOn = true;
			burnerFire.enableEmission = true;
			burnerSteam.enableEmission = true;
			// Turning the stove on after the fifth ingredient starts the smoke here; otherwise
			// InitSmoke returns.
			InitSmoke();
		}
		knobMoving = true;
		AudioController.Play("TurnStoveKnob");
	}
	
	public void KnobTurnComplete()
	{
		knobMoving = false;
	}
	
	public void ClickStovepot()
	{
		if ( smokeTriggered) {
			if ( room4StoveVentSwitch.smokeCleared) {
				CalloutManager.instance.ShowCallout("Ouch! The pan is too hot!");
			}
			else {
				CalloutManager.instance.ShowCallout("I've got to get this smoke out of here!");
			}
		}
	}
	
	public void PickUpStovepot()
	{
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// Before the smoke is cleared, the dropped item goes back to the inventory and nothing
		// else changes.
		if ( !room4StoveVentSwitch.smokeCleared) {
			camera.flashUI.ReturnInventoryItem();
		}
		else {
			camera.flashUI.RemoveItem("potholder");
			camera.flashUI.GetItem("stovepot");
			AudioController.Play("PickUpPot");
			pot.SetActive(false);
			burnerFire.enableEmission = false;
			burnerSteam.enableEmission = false;
			if ( stoveOn) {
				// Called before potRemoved is set, since TurnKnob returns at once when potRemoved
				// is true.
				TurnKnob();
			}
			potRemoved = true;
		}
	}
	
	/// <summary>
	/// Unknown item names change nothing. itemsAdded counts each successful addition, not distinct
	/// ingredients, and the added flags are not checked. The smoke therefore starts only on the
	/// addition that makes the count exactly 5.
	/// </summary>
	public void AddIngredient(string item)
	{
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if ( item == "sprig") {
			camera.flashUI.RemoveItem("sprig");
			poisonCloud.enableEmission = true;
			poisonCloud.Play();
			addedKudzu = true;
			itemsAdded++;
			AudioController.Play("AddIngredient");
		}
		else if ( item == "soup") {
			// The soup only goes in once room4InspectSoup reports the lid open; otherwise the can
			// returns to the inventory with a callout.
			if ( room4InspectSoup.lidOpened) {
				addedCan = true;
				camera.flashUI.RemoveItem("soupcan");
				itemsAdded++;
				AudioController.Play("AddIngredient");
				poisonCloud.enableEmission = true;
				poisonCloud.Play();
			}
			else {
				camera.flashUI.ReturnInventoryItem();
				CalloutManager.instance.ShowCallout("Not the whole can!?");
			}
		}
		else if ( item == "lemon") {
			addedLemon = true;
			camera.flashUI.RemoveItem("lemon");
			itemsAdded++;
			AudioController.Play("AddIngredient");
			poisonCloud.enableEmission = true;
			poisonCloud.Play();
		}
		else if ( item == "cookedmeat") {
			addedMeat = true;
			camera.flashUI.RemoveItem("cookedmeat");
			itemsAdded++;
			AudioController.Play("AddIngredient");
			poisonCloud.enableEmission = true;
			poisonCloud.Play();			
		}
		else if ( item == "sprout") {
			addedSprout = true;
			camera.flashUI.RemoveItem("sprout");
			poisonCloud.enableEmission = true;
			poisonCloud.Play();
			itemsAdded++;
			AudioController.Play("AddIngredient");
		}
		
		if ( itemsAdded == 5) {
			InitSmoke();
		}
	}
	
	public void InitSmoke()
	{
		if (!stoveOn) {
			return;
		}
		// Both conditions are needed, so smoke starts on whichever comes last: the fifth
		// ingredient with the stove on, or turning the stove on afterwards.
		if ( itemsAdded != 5) {
			return;
		}
		stoveSmoke.enableEmission = true;
		stoveSmoke.Play();
		smokeTriggered = true;
		room4StoveVentSwitch.ForceReset();
	}

	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		stoveKnob.collider.enabled = true;
		pot.collider.enabled = true;
	}
	
	public override void ExitCam () {
		stoveKnob.collider.enabled = false;
		pot.collider.enabled = false;
	}
}
