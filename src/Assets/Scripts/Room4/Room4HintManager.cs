/*
 * Chooses one hint callout for the player from the progress flags on the room's other puzzle
 * components. DisplayHint checks the latest puzzle stages first, so the first true condition wins
 * and a later stage's hint replaces an earlier one's. Below the poison and pot checks there are
 * two branches: the full-pot branch covers the smoke and vent switch steps, and the recipe branch
 * goes through the ingredients one at a time. Each call looks up the MyCamera and shows its text
 * through that camera's flashUI.
 */
using UnityEngine;

public class Room4HintManager : MonoBehaviour {
	/// <summary>
	/// Each reference is read only for its public flags. None is null-checked, so an unassigned one
	/// throws as soon as DisplayHint reaches a branch that reads it.
	/// </summary>
	public Room4Table room4Table = null;
	public Room4StoveTop room4StoveTop = null;
	public Room4StoveVentSwitch room4StoveVentSwitch = null;
	public Room4StoveInterior room4StoveInterior = null;
	public Room4InspectPackage room4InspectPackage = null;
	public Room4Phone room4Phone = null;
	public Room4TrashCan room4TrashCan = null;
	public Room4InspectRecipeBox room4InspectRecipeBox = null;
	public Room4InspectSoup room4InspectSoup = null;
	public Room4StoveDoorLeft room4StoveDoorLeft = null;
	public Room4BelowSink room4BelowSink = null;
	public Room4InspectSpiceBottle room4InspectSpiceBottle = null;
	public Room4AboveSink room4AboveSink = null;
	public Room4DogDish room4DogDish = null;
	public Room4PaperTowels room4PaperTowels = null;
	public Room4Microwave room4Microwave = null;
	public Room4FreezerInterior room4FreezerInterior = null;
	public Room4StoveDoorRight room4StoveDoorRight = null;
	public Room4StoveTimer room4StoveTimer = null;
	public Room4Refrigerator room4Refrigerator = null;



	void Start () {

	
	}

	void Update () {
	
	}


	/// <summary>
	/// Returns nothing and shows exactly one callout per call. For example, if the paper scrap is
	/// taken, meat is added, the lemon is not added and the lemon is not taken, every outer test
	/// fails until the recipe branch, which ends at the lemon riddle.
	/// </summary>
	public void DisplayHint() {

		// The camera is found again on each call rather than cached. If no MyCamera exists, the
		// callout call throws.
		MyCamera flashCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;

		if (room4Table.poisonAdded == true) {

			flashCam.flashUI.ShowCallout("Her portrait might contain a clue.");

		} else if (room4StoveTop.potRemoved) {

			flashCam.flashUI.ShowCallout("Nana takes her coffee with poison.");

		} else if (room4StoveTop.itemsAdded == 5) {

			if (room4StoveTop.stoveOn) {

				// These are checked newest step first: smoke cleared, switch fitted, switch taken,
				// phone call done, advert taken, and otherwise the trash.
				if (room4StoveVentSwitch.smokeCleared){
					
					if (room4StoveInterior.potholderTaken) {
						
						flashCam.flashUI.ShowCallout("Time to take the poison!");
						
					} else {
						
						flashCam.flashUI.ShowCallout("I see something in the oven.");
						
					}
					
				} else if (room4StoveVentSwitch.switchAdded) {

					flashCam.flashUI.ShowCallout("The stove fan might clear the smoke.");

				} else if (room4InspectPackage.ventSwitchTaken) {
					
					flashCam.flashUI.ShowCallout("Where could this oven part go?!");
					
				} else if (room4Phone.phoneComplete) {

					if (room4InspectPackage.boxOpen) {

						flashCam.flashUI.ShowCallout("I should take the switch from the package.");

					} else {

						flashCam.flashUI.ShowCallout("I'll need something sharp to open the package.");

					}

				} else if (room4TrashCan.adTaken) {

					flashCam.flashUI.ShowCallout("Maybe there's a phone number on this piece of paper.");

				} else {

					flashCam.flashUI.ShowCallout("Maybe there's something in the trash.");

				}

			} else {

				flashCam.flashUI.ShowCallout("The poison is uncooked!");

			}

		} else if (room4InspectRecipeBox.paperScrapTaken == true) {
			
			if (room4StoveTop.addedMeat == true) {
				
				if (room4StoveTop.addedLemon == true) {
					
					if (room4StoveTop.addedKudzu == true) {
						
						if (room4StoveTop.addedCan == true) {

							if (room4Refrigerator.sproutTaken) {

								flashCam.flashUI.ShowCallout("I have ingredients ready to add.");

							} else {

								flashCam.flashUI.ShowCallout("Where could I possibly find a vegetable?");

							}
							
						} else { //kudzu true, can false
							
							if (room4InspectSoup.lidOpened) {

								flashCam.flashUI.ShowCallout("I have ingredients ready to add.");
								
							} else {
								
								if (room4StoveDoorLeft.canTaken) {
									
									if (room4BelowSink.canOpenerTaken){
										
										flashCam.flashUI.ShowCallout("Canned food is best served outside of the can!");
										
									} else {
										
										flashCam.flashUI.ShowCallout("Grandmother kept her can opener beneath the sink.");
										
									}
									
								} else {
									
									flashCam.flashUI.ShowCallout("I should search the cabinets.");
									
								}
								
							}
							
						}
						
					} else { //lemon true, kudzu false
						
						if (room4InspectSpiceBottle.sprigTaken == true) {

							flashCam.flashUI.ShowCallout("I have ingredients ready to add.");
							
						} else {
							
							// The bottle has been found once it is either taken or opened, so both
							// cases send the player back to the kudzu leaf.
							if (room4AboveSink.spiceBottleTaken == true || room4InspectSpiceBottle.bottleOpen == true) {

								flashCam.flashUI.ShowCallout("The kudzu leaf is still in the bottle.");

							} else {
								
								if (room4AboveSink.doorsUnlocked == true){
									
									flashCam.flashUI.ShowCallout("There must be something in the unlocked cabinet.");
									
								} else if (room4DogDish.keyTaken) {
									
									flashCam.flashUI.ShowCallout("I have a key!");
									
								} else {
									
									flashCam.flashUI.ShowCallout("Grandma hides her keys in Henrietta's bowl!");
									
								}
								
							}
							
						}
						
					}
					
				} else { //meat true but lemon false

					if (room4PaperTowels.lemonTaken) {

						flashCam.flashUI.ShowCallout("I have ingredients ready to add.");

					} else {

						flashCam.flashUI.ShowCallout("What's yellow, round, and ready to be sliced?");

					}
					
				}
				
			} else {//meat false

				if (room4Microwave.meatTaken) {

					flashCam.flashUI.ShowCallout("I have ingredients ready to add.");

				} else {

					if (room4FreezerInterior.rawMeatTaken) {

						flashCam.flashUI.ShowCallout("The meat is too icy.");

					} else {

						flashCam.flashUI.ShowCallout("What's in the freezer?");

					}

				}
				
			}
			
		} else if (room4InspectRecipeBox.boxUnlocked == true) {
			
			flashCam.flashUI.ShowCallout("The recipe box contains a recipe.");
			
		} else if(room4StoveDoorRight.recipeBoxTaken == true) {
			
			if (room4StoveTimer.keyTaken == true) {
				
				flashCam.flashUI.ShowCallout("I have a key!");
				
			} else {
				
				flashCam.flashUI.ShowCallout("I think there's a key near the stove-top.");
				
			}
			
		} else {

			flashCam.flashUI.ShowCallout("I should search the cabinets.");

		}

	}




}
