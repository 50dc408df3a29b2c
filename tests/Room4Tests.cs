using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// Room 4, the kitchen ("Hellevator 4"): its puzzle chain, played through the game's classes.
public class Room4Tests
{
	Room4StoveDoorRight stoveDoorRight; Room4StoveTimer timer; Room4InspectRecipeBox box; Room4InspectPaperScrap scrap; Room4Freezer freezer;
	Room4FreezerInterior freezerInterior; Room4DogDish dish; Room4AboveSink aboveSink; Room4InspectSpiceBottle bottle; Room4InspectSprig sprig;
	Room4StoveDrawerLeft drawer; Room4PaperTowels towels; Room4StoveDoorLeft stoveDoorLeft; Room4BelowSink belowSink; Room4InspectSoup soup;
	Room4Microwave mw; ClickMicButton micButton; Room4Refrigerator fridge; Room4StoveTop top; Room4TrashCan trash; Room4Phone phone;
	Room4Window window; Room4InspectPackage pack; Room4InspectVentSwitch ventItem; Room4StoveVentSwitch vent; Room4StoveInterior oven;
	Room4Table table; Room4Photo1 photo; Room4ElevatorControls lift; Room4Ending ending;
	readonly List<Component> all = new List<Component>();

	static FlashUI ui { get { return Scene.ui; } }

	/// <summary>
	/// Every component is collected in all so that Scene.Start receives the whole kitchen in one
	/// call.
	/// </summary>
	T Add<T>(string tag = null) where T : Component
	{
		T c = Scene.Add<T>();
		if (tag != null) c.tag = tag;
		all.Add(c);
		return c;
	}

	GameObject On<T>(string tag = null) where T : Component { return Add<T>(tag).gameObject; }

	/// <summary>
	/// Each drop target's tag is its own name, which is how GameManager reads drop targets.
	/// </summary>
	GameObject Tagged(string tag) { GameObject g = Scene.Make(tag); g.tag = tag; return g; }

	/// <summary>
	/// itemIndex is the number that Inspect passes to InspectObject. Each inspectable item here
	/// gets its own index.
	/// </summary>
	T Item<T>(int index) where T : InspectItemManager { T c = Add<T>(); c.itemIndex = index; return c; }

	List<GameObject> Keypad<T>(int count, System.Action<T, int> number) where T : Component
	{
		List<GameObject> keys = new List<GameObject>();
		// Numbering starts at 1, so the key numbered i sits at list index i - 1.
		for (int i = 1; i <= count; i++) { T k = Add<T>(); number(k, i); keys.Add(k.gameObject); }
		return keys;
	}

	// The kitchen as the scene holds it: each tap script on the object it is tapped on, drop targets tagged as GameManager reads them.
	public Room4Tests()
	{
		Scene.New(4);
		stoveDoorRight = Add<Room4StoveDoorRight>(); stoveDoorRight.door = On<ClickStoveRightDoor>(); stoveDoorRight.recipeBox = On<ClickRecipeBox>();
		timer = Add<Room4StoveTimer>(); timer.recipeBoxKey = On<ClickRecipeBoxKey>();
		box = Item<Room4InspectRecipeBox>(51); box.paperScrap = On<ClickPaperScrap>(); box.keyTarget = Tagged("RecipeBoxKey");
		scrap = Item<Room4InspectPaperScrap>(52);
		freezerInterior = Add<Room4FreezerInterior>(); freezerInterior.meat = On<ClickFrozenMeat>();
		freezer = Add<Room4Freezer>(); freezer.openFreezerTarget = On<OpenKitchenFreezer>(); freezer.closeFreezerTarget = On<CloseKitchenFreezer>();
		// The freezer and its interior share one camera target object.
		freezer.paperTarget = Tagged("FreezerDoor"); freezer.interiorCamTarget = freezerInterior.camTarget = Scene.Make("interiorCamTarget");
		dish = Add<Room4DogDish>(); dish.shakeTarget = On<ShakeDogBowl>(); dish.key = On<PickUpDogDishKey>();
		// Only the first piece carries the animation listener. Test code fires AnimationDone on
		// piece 0 and expects piece 4 to hide.
		dish.dogFoodPieces = new List<GameObject> { On<DogfoodAnimationListener>(), Scene.Make("p1"), Scene.Make("p2"), Scene.Make("p3"), Scene.Make("p4") };
		aboveSink = Add<Room4AboveSink>(); aboveSink.keyHitTarget = Tagged("CupboardLock"); aboveSink.turnstyle = On<ClickLazySusan>(); aboveSink.spiceBottle = On<PickUpSpice>();
		bottle = Item<Room4InspectSpiceBottle>(55); bottle.cork = On<RemoveBottleTop>(); bottle.sprig = On<TakeSprig>();
		sprig = Item<Room4InspectSprig>(56);
		drawer = Add<Room4StoveDrawerLeft>(); drawer.drawer = On<ClickStoveDrawerLeft>(); drawer.knife = On<ClickDrawerKnife>();
		towels = Add<Room4PaperTowels>(); towels.lemonClickTarget = On<ClickLemonTarget>("LemonTarget");
		stoveDoorLeft = Add<Room4StoveDoorLeft>(); stoveDoorLeft.door = On<ClickStoveLeftDoor>(); stoveDoorLeft.soupcan = On<PickUpCan>();
		Add<Room4AboveStove>();
		belowSink = Add<Room4BelowSink>(); belowSink.leftDoor = On<ClickSinkDoors>(); belowSink.canOpener = On<PickUpCanOpener>();
		soup = Item<Room4InspectSoup>(57); soup.lid = Tagged("SoupCanLid");
		mw = Add<Room4Microwave>(); mw.door = On<ClickMicrowaveDoor>(); mw.dial = On<ClickMicrowaveDial>(); mw.meat = On<PickUpCookedMeat>();
		mw.meatTarget = Tagged("Microwave"); micButton = Add<ClickMicButton>(); micButton.buttonNum = 1;
		fridge = Add<Room4Refrigerator>(); fridge.openFreezerTarget = On<OpenKitchenFrige>(); fridge.sprout = On<PickUpSprout>();
		top = Add<Room4StoveTop>(); top.stoveKnob = On<ClickStoveKnob>(); top.pot = On<PickUpCookingPan>("Pan");
		trash = Add<Room4TrashCan>(); trash.canLid = On<OpenCanLid>(); trash.advertisement = On<PickUpAdvertisement>();
		phone = Add<Room4Phone>(); phone.phoneReceiver = On<ClickPhoneReceiver>();
		// The keys are numbered 1 to 9 and then 0, because 10 % 10 is 0. This matches the index
		// order that Keys assumes.
		phone.phoneButtonList = Keypad<ClickPhoneButton>(10, (k, i) => k.buttonNum = i % 10);
		window = Add<Room4Window>(); window.box = On<PickUpPackage>();
		pack = Item<Room4InspectPackage>(63); pack.cutBoxTarget = Tagged("Package"); pack.ventSwitch = On<PickUpSwitch>();
		ventItem = Item<Room4InspectVentSwitch>(64);
		vent = Add<Room4StoveVentSwitch>(); vent.switchTarget = Tagged("StoveSwitch"); vent.ventSwitch = On<ClickStoveVentSwitch>();
		oven = Add<Room4StoveInterior>(); oven.stoveDoor = On<ClickOpenStove>(); oven.potholder = On<PickUpPotholder>();
		table = Add<Room4Table>(); table.coffeeCupCallout = Tagged("CoffeeCup");
		photo = Add<Room4Photo1>(); photo.pictureObject = On<ClickPortrait>();
		// Nine keys numbered 1 to 9 with no zero key, so elevator codes can only use the digits 1
		// to 9.
		lift = Add<Room4ElevatorControls>(); lift.elevatorButtonList = Keypad<ClickKitchenElevatorButton>(9, (k, i) => k.buttonNum = i);
		ending = Add<Room4Ending>();
		Add<Room4HintManager>();
		// This runs only after every field above is wired, so no script starts with an unset
		// reference.
		Scene.Start(all.ToArray());
	}

	static void Keys(List<GameObject> keypad, string digits)
	{
		// Maps a digit to a keypad index: '1' to '9' give 0 to 8, and '0' gives 9, the tenth key.
		// The elevator keypad has only nine keys, so a '0' sent to it would fall outside the list.
		foreach (char c in digits) Scene.Tap(keypad[c == '0' ? 9 : c - '1'], 0.5f);
	}

	/// <summary>
	/// The inventory must match in order, not just in content. With no arguments this asserts that
	/// the inventory is empty.
	/// </summary>
	static void Has(params string[] items) { Assert.Equal(items, ui.inventory); }

	static void Inspect(InspectItemManager item) { Scene.gm.InspectObject(item.itemIndex); }

	// The recipe box from the cabinet, its key from the stove timer, the scrap inside, pinned on the freezer.
	[Fact]
	public void RecipeBoxOpensWithTheTimerKeyAndItsScrapGoesOnTheFreezer()
	{
		Scene.Tap(stoveDoorRight.door);
		Scene.Tap(stoveDoorRight.camTarget);
		Scene.Tap(stoveDoorRight.recipeBox);
		Scene.Tap(timer.camTarget);
		Scene.Tap(timer.recipeBoxKey);
		Has("recipebox", "recipeboxkey");
		Inspect(box);
		Scene.Drop("recipeboxkey", box.keyTarget);
		Assert.True(box.boxUnlocked);
		Scene.Tap(box.paperScrap);
		Has("paperscrap");
		// Taking the scrap swaps the inspect view from the box to the scrap.
		Assert.True(box.paperScrapTaken && scrap.gameObject.activeSelf && !box.gameObject.activeSelf);
		Scene.gm.CloseInspectObject();
		Scene.Tap(freezer.camTarget);
		Scene.Drop("paperscrap", freezer.paperTarget);
		Assert.True(freezer.freezerPaper.activeSelf);
		Has();
	}

	// The dog bowl hides the cupboard key; the cupboard's lazy Susan holds the spice bottle; its sprig goes in the pan.
	[Fact]
	public void DogBowlKeyOpensTheCupboardAndTheSprigGoesInThePan()
	{
		Scene.Tap(dish.camTarget);
		Scene.Tap(dish.shakeTarget);
		Assert.True(dish.dishEmptied && dish.dogFoodPieces[4].activeSelf && !dish.shakeTarget.activeSelf);
		Scene.ClipEvent(dish.dogFoodPieces[0], "AnimationDone");
		Assert.False(dish.dogFoodPieces[4].activeSelf);
		Scene.Tap(dish.key);
		Has("cupboardkey");
		Scene.Tap(aboveSink.camTarget);
		Scene.Drop("cupboardkey", aboveSink.keyHitTarget);
		Assert.True(aboveSink.doorsUnlocked && aboveSink.doorsOpen);
		Scene.Tap(aboveSink.turnstyle);
		Scene.Tap(aboveSink.spiceBottle);
		Has("spicebottle");
		Inspect(bottle);
		Scene.Tap(bottle.cork);
		Scene.Tap(bottle.sprig);
		Has("sprig");
		Assert.True(sprig.gameObject.activeSelf);
		Scene.gm.CloseInspectObject();
		Scene.Tap(top.camTarget);
		Scene.Drop("sprig", top.pot);
		Assert.True(top.addedKudzu && top.itemsAdded == 1);
		Has();
	}

	// The knife from the stove drawer cuts the lemons (it stays in hand while the package is shut); a slice goes in the pan.
	[Fact]
	public void KnifeCutsTheLemonsAndASliceGoesInThePan()
	{
		Scene.Tap(drawer.camTarget);
		Scene.Tap(drawer.drawer);
		Scene.Tap(drawer.knife);
		Has("knife");
		Scene.Tap(towels.camTarget);
		Scene.Tap(towels.lemonClickTarget);
		Assert.Equal("Two lemons. I don't understand!", ui.callout);
		Scene.Drop("knife", towels.lemonClickTarget);
		// The knife goes back to the inventory after cutting, which makes a return count of 1.
		// That is why it is still held at the end.
		Assert.True(towels.lemonsCut && towels.lemonSlices.activeSelf && ui.returnCount == 1);
		Scene.Tap(towels.lemonClickTarget);
		Has("knife", "lemon");
		Scene.Tap(top.camTarget);
		Scene.Drop("lemon", top.pot);
		Assert.True(top.addedLemon);
		Has("knife");
	}

	// The soup can from the stove cupboard, opened with the can opener from under the sink, poured in the pan.
	[Fact]
	public void SoupCanIsOpenedAndPouredInThePan()
	{
		Scene.Tap(stoveDoorLeft.door);
		Scene.Tap(stoveDoorLeft.camTarget);
		Scene.Tap(stoveDoorLeft.soupcan);
		Scene.Tap(belowSink.leftDoor);
		Scene.Tap(belowSink.camTarget);
		Scene.Tap(belowSink.canOpener);
		Has("soupcan", "canopener");
		Inspect(soup);
		Scene.Drop("canopener", soup.lid);
		Assert.True(soup.lidOpened);
		Scene.gm.CloseInspectObject();
		Scene.Tap(top.camTarget);
		Scene.Drop("soupcan", top.pot);
		Assert.True(top.addedCan);
		Has();
	}

	// The frozen meat, cooked in the microwave (door, dial, button; a run with nothing inside cooks nothing), goes in the pan.
	[Fact]
	public void FrozenMeatIsCookedInTheMicrowaveAndGoesInThePan()
	{
		Scene.Tap(freezer.openFreezerTarget);
		Scene.Tap(freezerInterior.camTarget);
		Scene.Tap(freezerInterior.meat);
		Has("rawmeat");
		Scene.Tap(mw.camTarget);
		Scene.Tap(mw.dial);
		// The button is pressed with nothing in the microwave, so cookingDone must stay false.
		Scene.Tap(micButton, 4f);
		Assert.False(mw.cookingDone);
		Scene.Tap(mw.door);
		Scene.Drop("rawmeat", mw.meatTarget);
		Assert.True(mw.meat.activeSelf);
		Scene.Tap(mw.door);
		Scene.Tap(mw.dial);
		Scene.Tap(micButton, 4f);
		Assert.True(mw.cookingDone);
		Scene.Tap(mw.door);
		Scene.Tap(mw.meat);
		Has("cookedmeat");
		Assert.Same(mw.cookedTexture, mw.meat.renderer.material.mainTexture);
		Scene.Tap(top.camTarget);
		Scene.Drop("cookedmeat", top.pot);
		Assert.True(top.addedMeat);
		Has();
	}

	// The sprout from the fridge goes in the pan.
	[Fact]
	public void SproutFromTheFridgeGoesInThePan()
	{
		Scene.Tap(fridge.openFreezerTarget);
		Scene.Tap(fridge.camTarget);
		Scene.Tap(fridge.sprout);
		Has("sprout");
		Scene.Tap(top.camTarget);
		Scene.Drop("sprout", top.pot);
		Assert.True(top.addedSprout);
		Has();
	}

	// With the stove on, the fifth ingredient cooks the poison and the smoke starts.
	[Fact]
	public void FifthIngredientOnTheLitStoveStartsTheSmoke()
	{
		// Starts at four ingredients so that the sprout dropped below is the fifth.
		top.itemsAdded = 4;
		ui.GetItem("sprout");
		Scene.Tap(top.camTarget);
		Scene.Tap(top.stoveKnob);
		Assert.True(top.stoveOn && top.burnerFire.enableEmission && !top.smokeTriggered);
		Scene.Drop("sprout", top.pot);
		Assert.True(top.smokeTriggered && top.stoveSmoke.enableEmission && top.stoveSmoke.isPlaying);
		Scene.Tap(top.pot);
		Assert.Equal("I've got to get this smoke out of here!", ui.callout);
	}

	// The advertisement's number on the phone brings the package; the knife opens it; its switch starts the vent, which clears the smoke.
	[Fact]
	public void PhoneNumberBringsTheVentSwitchThatClearsTheSmoke()
	{
		// Presets the state after all five ingredients and the smoke, so this test covers only the
		// phone, package and vent steps.
		top.itemsAdded = 5; top.stoveOn = top.smokeTriggered = top.stoveSmoke.enableEmission = true; towels.lemonsCut = true;
		ui.GetItem("knife");
		Scene.Tap(trash.camTarget);
		Scene.Tap(trash.canLid);
		Scene.Tap(trash.advertisement);
		Has("knife", "advertisement");
		Scene.Tap(phone.camTarget);
		Scene.Tap(phone.phoneReceiver);
		// The correct number. The wrong-number test uses the same digits except for the last one.
		Keys(phone.phoneButtonList, "6752811");
		Assert.True(phone.phoneComplete && window.box.activeSelf);
		Scene.Tap(window.camTarget);
		Scene.Tap(window.box);
		Has("knife", "package");
		Inspect(pack);
		Scene.Drop("knife", pack.cutBoxTarget);
		Assert.True(pack.boxOpen);
		Scene.Tap(pack.ventSwitch);
		Has("ventswitch");
		Assert.True(ventItem.gameObject.activeSelf);
		Scene.gm.CloseInspectObject();
		Scene.Tap(vent.camTarget);
		Scene.Drop("ventswitch", vent.switchTarget);
		Assert.True(vent.switchAdded && vent.ventSwitch.activeSelf);
		Scene.Tap(vent.ventSwitch);
		Assert.True(vent.ventOn && vent.smokeCleared);
		Assert.False(top.stoveSmoke.enableEmission);
		Has();
	}

	// The potholder from the oven takes the pot off the stove once the smoke is gone; the stove goes off.
	[Fact]
	public void PotholderFromTheOvenTakesThePot()
	{
		// Presets the cleared smoke and the lit stove, so the potholder is accepted here. In
		// AWrongItemIsReturned it is refused.
		vent.smokeCleared = top.stoveOn = top.burnerFire.enableEmission = true;
		Scene.Tap(oven.stoveDoor);
		Scene.Tap(oven.camTarget);
		Scene.Tap(oven.potholder);
		Has("potholder");
		Scene.Tap(top.camTarget);
		Scene.Drop("potholder", top.pot);
		Has("stovepot");
		Assert.True(top.potRemoved && !top.pot.activeSelf && !top.stoveOn && !top.burnerFire.enableEmission);
	}

	// The poison goes in Nana's coffee; her portrait turns.
	[Fact]
	public void PoisonInTheCoffeeTurnsThePortrait()
	{
		ui.GetItem("stovepot");
		Scene.Tap(photo.pictureObject);
		Assert.Equal("No! Don't make me do it!", ui.callout);
		Scene.Tap(table.camTarget);
		Scene.Drop("stovepot", table.coffeeCupCallout);
		Has();
		Assert.True(table.poisonAdded && photo.greenDrips.activeSelf);
		Assert.Same(photo.poisenedPicture, photo.pictureObject.renderer.material.mainTexture);
		Scene.Tap(photo.pictureObject);
		Assert.Equal("I'm so sorry, Nana...", ui.callout);
	}

	// 631 on the elevator keypad after the poisoning ends the level: doors shut, ending shown, progress written, achievement.
	[Fact]
	public void ElevatorCodeEndsTheLevel()
	{
		Application.platform = RuntimePlatform.Android;
		table.poisonAdded = true;
		// Both doors are opened first so the ending can be checked to shut them.
		Scene.Tap(freezer.openFreezerTarget);
		Scene.Tap(fridge.openFreezerTarget);
		Scene.Tap(lift.camTarget);
		Keys(lift.elevatorButtonList, "631");
		Engine.Run(1f);
		Assert.True(lift.doorOpened && ui.levelEndingShown);
		Assert.Same(ending, Scene.gm.camManagersList[Scene.gm.camManagersList.Count - 1]);
		Assert.False(freezer.doorOpen || fridge.doorOpen || lift.fridgeDoor.activeSelf || lift.freezerDoor.activeSelf);
		Assert.Equal(2, ui.progress[1]);
		Assert.Equal(1, ui.progress[2]);
		Assert.Equal(2, PlayerPrefs.GetInt("level1"));
		Assert.Equal(new List<string> { "Grandma's Dead!" }, Social.reportedAchievements);
	}

	static void Hint(string text)
	{
		Scene.gm.ShowHintCallout();
		Assert.Equal(text, ui.callout);
	}

	// The hint button: Room4HintManager names the next step of the chain at each point.
	[Fact]
	public void HintFollowsTheChain()
	{
		Hint("I should search the cabinets.");
		// Each line adds one flag on top of the previous ones, so the hint always names the first
		// step still undone. Reordering these lines changes which hint is expected.
		stoveDoorRight.recipeBoxTaken = true; Hint("I think there's a key near the stove-top.");
		timer.keyTaken = true; Hint("I have a key!");
		box.boxUnlocked = true; Hint("The recipe box contains a recipe.");
		box.paperScrapTaken = true; Hint("What's in the freezer?");
		freezerInterior.rawMeatTaken = true; Hint("The meat is too icy.");
		mw.meatTaken = true; Hint("I have ingredients ready to add.");
		top.addedMeat = true; Hint("What's yellow, round, and ready to be sliced?");
		towels.lemonTaken = true; Hint("I have ingredients ready to add.");
		top.addedLemon = true; Hint("Grandma hides her keys in Henrietta's bowl!");
		dish.keyTaken = true; Hint("I have a key!");
		aboveSink.doorsUnlocked = true; Hint("There must be something in the unlocked cabinet.");
		aboveSink.spiceBottleTaken = true; Hint("The kudzu leaf is still in the bottle.");
		bottle.sprigTaken = true; Hint("I have ingredients ready to add.");
		// After the kudzu is in, the same cabinet hint returns, this time for the left stove door
		// and its can.
		top.addedKudzu = true; Hint("I should search the cabinets.");
		stoveDoorLeft.canTaken = true; Hint("Grandmother kept her can opener beneath the sink.");
		belowSink.canOpenerTaken = true; Hint("Canned food is best served outside of the can!");
		soup.lidOpened = true; Hint("I have ingredients ready to add.");
		top.addedCan = true; Hint("Where could I possibly find a vegetable?");
		fridge.sproutTaken = true; Hint("I have ingredients ready to add.");
		// The added* flags do not raise the count, so the count is set to 5 directly.
		top.itemsAdded = 5; Hint("The poison is uncooked!");
		top.stoveOn = true; Hint("Maybe there's something in the trash.");
		trash.adTaken = true; Hint("Maybe there's a phone number on this piece of paper.");
		phone.phoneComplete = true; Hint("I'll need something sharp to open the package.");
		pack.boxOpen = true; Hint("I should take the switch from the package.");
		pack.ventSwitchTaken = true; Hint("Where could this oven part go?!");
		vent.switchAdded = true; Hint("The stove fan might clear the smoke.");
		vent.smokeCleared = true; Hint("I see something in the oven.");
		oven.potholderTaken = true; Hint("Time to take the poison!");
		top.potRemoved = true; Hint("Nana takes her coffee with poison.");
		table.poisonAdded = true; Hint("Her portrait might contain a clue.");
	}

	// A wrong phone number brings no package; a wrong elevator code, or the right one before the poisoning, opens nothing.
	[Fact]
	public void WrongPhoneNumberOrElevatorCodeDoesNothing()
	{
		ui.GetItem("advertisement");
		Scene.Tap(phone.camTarget);
		Scene.Tap(phone.phoneReceiver);
		Keys(phone.phoneButtonList, "6752812");
		Assert.Equal("6752812", phone.comboString);
		Assert.False(phone.phoneComplete || window.box.activeSelf);
		Has("advertisement");
		Scene.Tap(lift.camTarget);
		Keys(lift.elevatorButtonList, "632");
		// The right code typed after a wrong one still fails, because the digits accumulate into
		// "632631".
		Keys(lift.elevatorButtonList, "631");
		Engine.Run(1f);
		Assert.Equal("632631", lift.comboString);
		// The camera must stay unlocked and the elevator view must remain the current one.
		Assert.False(lift.doorOpened || ui.levelEndingShown || Scene.gm.camLock);
		Assert.Same(lift, Scene.gm.camManagersList[Scene.gm.camManagersList.Count - 1]);
		Assert.Equal(0, PlayerPrefs.GetInt("level1"));
	}

	// Raw meat put in the microwave and never cooked cannot be taken as cooked meat, even after coming back to the view.
	[Fact]
	public void RawMeatIsNotTakenAsCookedMeatWhenTheMicrowaveNeverRan()
	{
		ui.GetItem("rawmeat");
		Scene.Tap(mw.camTarget);
		Scene.Tap(mw.door);
		Scene.Drop("rawmeat", mw.meatTarget);
		Scene.Tap(mw.meat);
		// Leaves the view and comes back, so the check covers re-entry as well as the first visit.
		Scene.Back();
		Scene.Tap(mw.camTarget);
		Scene.Tap(mw.meat);
		Has();
		Assert.True(mw.meat.activeSelf && !mw.cookingDone && !mw.meatTaken);
	}

	// A wrong item, a closed can, a potholder before the smoke is gone, or raw meat on a shut microwave goes back to the inventory.
	[Fact]
	public void AWrongItemIsReturned()
	{
		// Four items and four refused drops, so the return count must reach exactly 4 and the
		// inventory keep its original order.
		ui.GetItem("knife"); ui.GetItem("soupcan"); ui.GetItem("potholder"); ui.GetItem("rawmeat");
		Scene.Tap(top.camTarget);
		Scene.Drop("knife", top.pot);
		Scene.Drop("soupcan", top.pot);
		Assert.Equal("Not the whole can!?", ui.callout);
		// Refused because the smoke has not been cleared in this test.
		Scene.Drop("potholder", top.pot);
		Scene.Tap(mw.camTarget);
		// Refused because the microwave door was never opened in this test.
		Scene.Drop("rawmeat", mw.meatTarget);
		Assert.Equal(4, ui.returnCount);
		Has("knife", "soupcan", "potholder", "rawmeat");
		Assert.True(top.itemsAdded == 0 && !top.potRemoved && !mw.meat.activeSelf);
	}
}
