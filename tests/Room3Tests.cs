using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Room 3, the abandoned factory: one test per step of the puzzle chain, the hint, then the room's rules.
public class Room3Tests
{
	static List<Component> all;
	static Room3Workbench work; static Room3Box box; static Room3PaintCan can; static Room3Vice vice; static Room3Wheel wheel;
	static Room3FreezerRight fr; static Room3Floor floor; static Room3Suitcase suit; static Room3SuitcaseZoom zoom; static Room3Stool stool;
	static Room3SoupCans soup; static Room3FreezerLock lck; static Room3FreezerMess mess; static Room3TopShelf shelf; static Room3CleaningBottle bottle;
	static Room3FloorWrench fw; static Room3FuseboxWide wide; static Room3FuseBoxBottom fbot; static Room3BottomStep step; static Room3FuseBox fbox;
	static Room3FuseManager fm; static Room3LightSwitch ls; static Room3StairTop top; static Room3CoffinLock coffin; static Room3SkeletonHand hand;
	static Room3ElevatorLever lev; static Room3Ending end; static LightMapManager lights; static GameObject door;
	static Room3InspectBoxCutter cutter; static Room3InspectPickAxe pickaxe; static Room3InspectCleaner cleaner; static Room3InspectRag ragItem;
	static Room3InspectPuzzleBox pbox; static GameObject pickTop;

	static T Part<T>() where T : Component { T c = Scene.Add<T>(); all.Add(c); return c; }
	/// <summary>
	/// Every item here keeps the default tag; tags are set on its parts below.
	/// </summary>
	static T Item<T>(int index) where T : InspectItemManager { T c = Part<T>(); c.itemIndex = index; return c; }
	/// <summary>
	/// Puts a click script onto an object that Scene.Wire has already made, not a new one.
	/// </summary>
	static T On<T>(GameObject g) where T : Component { T c = g.AddComponent<T>(); all.Add(c); return c; }
	// A child object; a die's faces (one-digit names) get no collider.
	static GameObject Child(GameObject parent, string name, Vector3 euler)
	{
		GameObject g = name.Length > 1 ? Scene.Make(name) : new GameObject(name);
		g.transform.parent = parent.transform;
		g.transform.localRotation = Quaternion.Euler(euler);
		return g;
	}

	// The room as the scene holds it: every view, relay, tag and inspect item; shared hotspots set as the scene shares them.
	static void Build()
	{
		Scene.New(3);
		all = new List<Component>();
		work = Part<Room3Workbench>(); box = Part<Room3Box>(); can = Part<Room3PaintCan>(); vice = Part<Room3Vice>(); wheel = Part<Room3Wheel>();
		fr = Part<Room3FreezerRight>(); floor = Part<Room3Floor>(); suit = Part<Room3Suitcase>(); zoom = Part<Room3SuitcaseZoom>(); stool = Part<Room3Stool>();
		soup = Part<Room3SoupCans>(); lck = Part<Room3FreezerLock>(); mess = Part<Room3FreezerMess>(); shelf = Part<Room3TopShelf>(); bottle = Part<Room3CleaningBottle>();
		fw = Part<Room3FloorWrench>(); wide = Part<Room3FuseboxWide>(); fbot = Part<Room3FuseBoxBottom>(); step = Part<Room3BottomStep>(); fbox = Part<Room3FuseBox>();
		fm = Part<Room3FuseManager>(); ls = Part<Room3LightSwitch>(); top = Part<Room3StairTop>(); coffin = Part<Room3CoffinLock>(); hand = Part<Room3SkeletonHand>();
		lev = Part<Room3ElevatorLever>(); end = Part<Room3Ending>(); lights = Part<LightMapManager>(); Part<Room3HintManager>();
		cutter = Item<Room3InspectBoxCutter>(31); pickaxe = Item<Room3InspectPickAxe>(35); cleaner = Item<Room3InspectCleaner>(36);
		ragItem = Item<Room3InspectRag>(37); pbox = Item<Room3InspectPuzzleBox>(40); pickTop = Item<Room3InspectPickTop>(34).gameObject;
		Item<Room3InspectJaw>(45); Item<Room3InspectPuzzKey1>(46); Item<Room3InspectPuzzKey2>(47);
		// Wired once all exist: Scene.Wire would make a fresh script for a field whose type is not in the scene yet.
		foreach (Component c in all) Scene.Wire(c);
		// The scene shares these objects between views, so each one is set to the other view's
		// object.
		work.boxTarget = box.camTarget; work.cleaningBottleTarget = bottle.camTarget; suit.zoomCamTarget = zoom.camTarget; shelf.wrench = fw.wrench;
		wide.topHitTarget = fbox.camTarget; wide.bottomHitTarget = fbot.camTarget;
		fm.insertFuseTarget = fbox.insertFuseTarget; fm.stairTopClue = fbox.stairTopClue;

		// Tags set here are what the item drops match on.
		On<PickUpBoxCutter>(can.boxCutter); On<ClickPaintCanLid>(can.paintCanLid).tag = "PaintCan"; On<PickUpRag>(can.ragInCan); On<PickupFuse3>(can.fuse);
		On<SlideCutterBlade>(cutter.blade); box.cutBoxTarget.tag = "CardboardBox"; On<PickUpOilcan>(box.oilcan);
		On<ClickViceHandle>(vice.lever).tag = "Vice"; On<ClickWheel>(vice.wheel);
		On<DisplayBlockCallout>(wheel.freezerBlock); wheel.wheelHitTarget.tag = "FreezerWheel"; On<PickUpScrewdriver>(wheel.screwdriver);
		On<MoveFreezer>(fr.freezerPushTarget); On<OpenFreezer>(fr.freezerLid); On<ClickBoxInFreezer>(fr.boxClickTarget); fr.ice.tag = "FreezerIce";
		On<PickUpPickHead>(floor.pickHead); floor.floorPickAxeTarget.tag = "CementFloor";
		// The rock gets a Rigidbody so it can fall when the floor breaks.
		floor.floorRockList = new List<GameObject> { Scene.Make("rock") }; floor.floorRockList[0].AddComponent<Rigidbody>();
		On<SuitcaseClasp>(suit.latch1); On<SuitcaseClasp>(suit.latch2); On<OpenSuitcase>(suit.suitcaseLid); On<PickUpSaw>(suit.saw);
		On<MoveClothes>(zoom.sweater); On<PickUpPhoto>(zoom.photo);
		stool.stoolCallout.tag = "StoolLeg"; On<PickUpStoolLeg>(stool.leg); pickTop.tag = "PickTop";
		soup.turnCanList = new List<GameObject> { Scene.Make("turnCan") };
		// Can numbers 0, 1 and 2 tell the move, turn and roll cans apart.
		On<ClickSoupCan>(soup.moveCan); On<ClickSoupCan>(soup.turnCanList[0]).canNum = 1; On<ClickSoupCan>(soup.rollCan).canNum = 2; On<PickUpPadlockKey>(soup.key);
		lck.lockbody.tag = "PadlockKey"; On<PadlockAnimationEvents>(lck.padlock);
		On<ClickFreezerLidClue>(mess.label).tag = "FreezerGunk";
		On<PickUpBaseball>(bottle.baseball); On<PickUpCleaner>(bottle.cleaner); shelf.calloutTarget.tag = "TopShelf"; On<BallThrowAnimEvents>(shelf.baseball);
		On<PickUpWrench>(fw.wrench); On<ClickCleanerTop>(cleaner.lidTarget).tag = "CleanerLid"; ragItem.rag.tag = "Rag";
		On<OpenFuseBoxDoor>(wide.boxDoor); On<PickupFuse1>(fbot.fuse); On<PickUpFuse2>(step.fuse); On<ClickStepCleaner>(step.cleanerCalloutTarget);
		fbox.insertFuseTarget.tag = "Fuses"; On<ClickFuseBoxSwitch>(fbox.fuseSwitch); On<ClickBasementSwitch>(ls.wallSwitch);
		door = On<ClickDoorCallout>(Scene.Make("door")).gameObject;
		fm.fuseList = new List<GameObject>();
		for (int i = 0; i < 5; i++)
		{
			GameObject f = Scene.Make("fuse" + i);
			// Every fuse starts the right way round. Tests flip one to check the turn.
			f.AddComponent<Fuse>().currentOrientation = true;
			On<LiftFuse>(f).myFuse = f;
			On<RotateFuse>(Child(f, "turn", Vector3.zero)).myFuse = f;
			// The turn handle sits 0.75 above its fuse. Tests reach it as child 0.
			f.transform.GetChild(0).localPosition = new Vector3(0, 0.75f, 0);
			fm.fuseList.Add(f);
		}
		// Dice: faces are children named by their number; die 2 shows its 1, a turn about the box's right shows die 1's 2, one about its up die 3's 3.
		pbox.dieList = new List<GameObject>();
		for (int i = 1; i <= 3; i++)
		{
			GameObject d = Child(pbox.gameObject, "die" + i, Vector3.zero);
			On<ClickPuzzleDie>(d).dieNum = i;
			// Die 2 shows its 1. Dice 1 and 3 start on a 6.
			Child(d, i == 2 ? "1" : "6", Vector3.zero);
			if (i != 2) Child(d, i == 1 ? "2" : "3", i == 1 ? new Vector3(-90, 0, 0) : new Vector3(0, -90, 0));
			pbox.dieList.Add(d);
		}
		pbox.tileList = new List<GameObject>();
		// Tiles are numbered 1 to 12, one click script each.
		for (int i = 1; i <= 12; i++) { GameObject t = Child(pbox.gameObject, "tile" + i, Vector3.zero); On<ClickPuzzleBoxTile>(t).tileNum = i; pbox.tileList.Add(t); }
		On<ClickPuzzleBoxToggle>(pbox.toggle); On<PickupPuzzleKey>(pbox.key1).keyNum = 1; On<PickupPuzzleKey>(pbox.key2).keyNum = 2;
		On<ClickPuzzleBoxLid>(pbox.boxLid).tag = "PuzzleBoxLid"; On<PickUpJaw>(pbox.jaw);
		On<ClickCoffinLid>(coffin.coffinLid); coffin.jawTarget.tag = "SkeletonJaw"; On<ClickSkeletonHead>(coffin.skeletonHead); On<SkeletonHeadEvents>(coffin.skeletonHead);
		On<ClickSkeletonHand>(hand.handHitTarget);
		lev.leverHitTarget.tag = "ElevatorLever"; On<ClickElevatorDoor>(lev.elevatorDoor); On<ClickElevatorLever>(lev.lever);
		Scene.Start(all.ToArray());
		fm.selectedFuse = fm.currentFuse = fm.rotateFuse = null; // play state, not scene references: Wire filled them
	}

	static List<string> Inv { get { return Scene.ui.inventory; } }
	static string Said { get { return Scene.ui.callout; } }
	static void Give(params string[] items) { Inv.AddRange(items); }
	static void Tap(params GameObject[] targets) { foreach (GameObject g in targets) Scene.Tap(g); }
	static void Inspect(int index) { Scene.gm.InspectObject(index); Engine.Frame(); }
	static void Has(params string[] items) { Assert.Equal(items, Inv); }
	/// <summary>
	/// Sets the wheel as added and holds the push for 3.5 s, so the freezer's move completes.
	/// </summary>
	static void PushFreezer() { wheel.wheelAdded = true; Scene.Tap(fr.freezerPushTarget, 3.5f); }

	[Fact]
	public void TheBoxCutterWithItsBladeOutOpensTheBoxForTheOilCan()
	{
		Build();
		// The oil can cannot be taken while the box is shut, so only the box cutter is held before
		// the cut.
		Tap(can.camTarget, can.boxCutter);
		Inspect(31);
		Tap(cutter.blade);
		Scene.gm.CloseInspectObject();
		Tap(work.camTarget, box.camTarget, box.oilcan);
		Has("boxcutter");
		// The cut needs the blade slid out during inspection. With the blade in, the wrong-item
		// test shows the cutter is returned.
		Scene.Drop("boxcutter", box.cutBoxTarget, 2.5f);
		Tap(box.oilcan);
		Has("oilcan");
		Assert.True(box.boxOpen);
	}

	[Fact]
	public void OilFreesTheViceAndItsWheel()
	{
		Build();
		Give("oilcan");
		Tap(vice.camTarget, vice.lever);
		Assert.Equal("The vice's lever is stuck.", Said);
		// The lever's clip must finish before the wheel is tapped.
		Scene.ClipEvent(vice.lever, "AnimationComplete");
		Tap(vice.wheel);
		Assert.Equal("C'mon! It's stuck in the vice...", Said);
		Scene.Drop("oilcan", vice.lever);
		Tap(vice.wheel);
		Has("wheel");
	}

	[Fact]
	public void TheWheelOnTheFreezerLetsItBePushedIn()
	{
		Build();
		Give("wheel");
		Tap(wheel.camTarget, wheel.freezerBlock);
		Assert.Equal("A wooden block supports the freezer.", Said);
		Scene.Drop("wheel", wheel.wheelHitTarget);
		Scene.Back();
		Scene.Tap(fr.freezerPushTarget, 3.5f);
		Has();
		// With the freezer in, the floor view opens and the lock view is hidden.
		Assert.True(fr.freezerIn && floor.camTarget.collider.enabled);
		Assert.False(wheel.freezerBlock.activeSelf || lck.camTarget.activeSelf);
	}

	[Fact]
	public void ThePickHeadLiesWhereTheFreezerStood()
	{
		Build();
		PushFreezer();
		Tap(floor.camTarget, floor.pickHead);
		Has("pickhead");
	}

	[Fact]
	public void TwoLatchesOpenTheSuitcaseForTheSaw()
	{
		Build();
		Tap(suit.camTarget);
		Scene.Back();
		Tap(zoom.camTarget);
		// The zoom view stays shut until the suitcase is open.
		Assert.Empty(Scene.gm.camManagersList);
		Tap(suit.camTarget, suit.latch1, suit.latch2, suit.suitcaseLid, suit.saw);
		Has("saw");
		Assert.True(zoom.camTarget.collider.enabled);
	}

	[Fact]
	public void TheSawCutsTheStoolLeg()
	{
		Build();
		Give("saw");
		Tap(stool.camTarget);
		Scene.Drop("saw", stool.stoolCallout);
		Tap(stool.leg);
		Has("stoolleg");
	}

	[Fact]
	public void TheStoolLegOnThePickHeadMakesThePickaxe()
	{
		Build();
		Give("pickhead", "stoolleg");
		Inspect(34);
		Scene.Drop("stoolleg", pickTop);
		Has("pickaxe");
		Assert.True(pickaxe.pickAxeAssembled && pickaxe.gameObject.activeSelf);
		// 35 is the pickaxe's item index.
		Assert.Equal(35, Scene.ui.inspectHighlight);
	}

	[Fact]
	public void TwoPickaxeBlowsBreakTheFloorToTheCoffin()
	{
		Build();
		Give("pickaxe");
		PushFreezer();
		Tap(floor.camTarget);
		Scene.Drop("pickaxe", floor.floorPickAxeTarget);
		// The first blow only cracks the floor and returns the pickaxe. The second breaks it, uses
		// the pickaxe up and opens the coffin view.
		Assert.True(floor.floorCracks.activeSelf);
		Assert.Equal(1, Scene.ui.returnCount);
		Scene.Drop("pickaxe", floor.floorPickAxeTarget);
		Has();
		Assert.True(floor.floorBroken && coffin.camTarget.activeSelf);
	}

	[Fact]
	public void ASoupCanHidesThePadlockKey()
	{
		Build();
		Tap(soup.camTarget, soup.turnCanList[0]);
		Assert.Equal("Just a bunch of old cans...", Said);
		Tap(soup.rollCan);
		// The roll clip must report completion before the moving can uncovers the key.
		Scene.ClipEvent(soup.rollCan, "CanAnimationComplete");
		Tap(soup.moveCan, soup.key);
		Has("padlockkey");
		Assert.False(soup.rollCan.activeSelf);
	}

	[Fact]
	public void ThePadlockKeyUnlocksTheFreezer()
	{
		Build();
		Give("padlockkey");
		Tap(fr.freezerLid);
		Assert.Equal("I can't open it, and I don't want to.", Said);
		Tap(lck.camTarget);
		Scene.Drop("padlockkey", lck.lockbody);
		Assert.Contains("RemovePadlock", AudioController.played);
		// Both padlock clip events are needed before the freezer counts as unlocked.
		Scene.ClipEvent(lck.padlock, "ReleaseLatch");
		Scene.ClipEvent(lck.padlock, "PadlockAnimComplete");
		Has();
		Assert.True(lck.freezerUnlocked && !fr.freezerLocked && !lck.padlock.activeSelf);
	}

	[Fact]
	public void TheScrewdriverChipsThePuzzleBoxOutOfTheIce()
	{
		Build();
		fr.freezerLocked = false;
		Tap(fr.freezerLid, fr.camTarget, fr.boxClickTarget);
		// Before the ice is chipped, tapping the box only gives the callout.
		Assert.Equal("The box is frozen within the freezer.", Said);
		Tap(wheel.camTarget, wheel.screwdriver, fr.camTarget);
		Scene.Drop("screwdriver", fr.ice);
		Tap(fr.boxClickTarget);
		Has("screwdriver", "puzzlebox");
		Assert.True(fr.boxRemoved);
	}

	[Fact]
	public void ThePhotoLiesUnderTheClothes()
	{
		Build();
		zoom.camTarget.collider.enabled = true;
		Tap(zoom.camTarget, zoom.sweater, zoom.photo);
		Has("photo");
	}

	[Fact]
	public void TheDiceAt213GiveKey1()
	{
		Build();
		Give("puzzlebox", "photo");
		fm.fusesSetCorrectly = true;
		Inspect(40);
		// Die 1 turns about the box's right to show 2. The toggle switches the axis, and die 3
		// turns about the up axis to show 3. With die 2 already on 1, that reads 2, 1, 3.
		Tap(pbox.dieList[0], pbox.toggle, pbox.dieList[2]);
		Assert.True(pbox.diePuzzleSolved);
		Tap(pbox.key1);
		Has("puzzlebox", "puzzkey1");
		// 46 is key 1's item index.
		Assert.Equal(46, Scene.ui.inspectHighlight);
	}

	[Fact]
	public void TheBaseballKnocksTheWrenchDown()
	{
		Build();
		Tap(work.camTarget, bottle.camTarget, bottle.baseball, bottle.cleaner, shelf.camTarget);
		Scene.Drop("baseball", shelf.calloutTarget);
		// The ball's clip triggers the wrench's fall. The wrench clip's completion then lets it be
		// taken.
		Scene.ClipEvent(shelf.baseball, "TriggerWrench");
		Assert.Contains("WrenchCrash", AudioController.played);
		Scene.ClipEvent(fw.wrench, "WrenchAnimComplete");
		Tap(fw.camTarget, fw.wrench);
		Has("cleaner", "benchwrench");
	}

	[Fact]
	public void TheWrenchUnscrewsTheCleaner()
	{
		Build();
		Give("cleaner", "benchwrench");
		Inspect(36);
		Tap(cleaner.lidTarget);
		Assert.Equal("The lid is screwed on unbelievably tight.", Said);
		Scene.Drop("benchwrench", cleaner.lidTarget);
		Has("cleaner");
		// The wrench is used up and the cleaner stays.
		Assert.True(cleaner.lidRemoved && !cleaner.lid.activeSelf);
	}

	[Fact]
	public void TheScrewdriverOpensThePaintCanForRagAndFuse3()
	{
		Build();
		Give("screwdriver");
		Tap(can.camTarget, can.paintCanLid);
		Assert.Equal("The lid is tightly secured.", Said);
		Tap(can.ragInCan);
		Assert.Equal("A dirty rag is wedged inside the paint can.", Said);
		Scene.Drop("screwdriver", can.paintCanLid);
		// The rag and the fuse are only reachable after the lid's clip completes.
		Scene.ClipEvent(can.paintCanLid, "AnimationComplete");
		Tap(can.ragInCan, can.fuse);
		Has("screwdriver", "rag", "fuse3");
	}

	[Fact]
	public void CleanerPouredOnTheRag()
	{
		Build();
		Give("rag", "cleaner");
		cleaner.lidRemoved = true;
		Inspect(37);
		Scene.Drop("cleaner", ragItem.rag);
		Has("rag");
		Assert.True(ragItem.cleanerAdded);
		Assert.Same(ragItem.cleanerOnRag, ragItem.rag.renderer.material.mainTexture);
	}

	[Fact]
	public void TheWetRagCleansTheFreezerLabel()
	{
		Build();
		Give("rag");
		ragItem.cleanerAdded = true;
		Tap(mess.camTarget, mess.label);
		Assert.Equal("Goopy residue conceals a warning label.", Said);
		Scene.Drop("rag", mess.label);
		Has();
		Assert.True(mess.labelCleaned);
		Assert.Same(mess.warningLabelCleaned, mess.label.renderer.material.mainTexture);
	}

	[Fact]
	public void Fuses1And2FromTheFuseBoxAndTheStep()
	{
		Build();
		Tap(wide.camTarget, wide.boxDoor, fbot.camTarget, fbot.fuse, step.camTarget, step.cleanerCalloutTarget);
		Assert.Equal("The bottle is empty.", Said);
		Tap(step.fuse);
		Has("fuse1", "fuse2");
	}

	static List<GameObject> InsertFuses()
	{
		Give("fuse1", "fuse2", "fuse3");
		Tap(wide.camTarget, wide.boxDoor, fbox.camTarget);
		// Every fuse goes into the same target.
		foreach (string f in new[] { "fuse1", "fuse2", "fuse3" }) Scene.Drop(f, fbox.insertFuseTarget);
		Assert.True(fm.allFusesInserted);
		return new List<GameObject>(fm.fuseList);
	}

	[Fact]
	public void FusesInOrderAndTheRightWayRoundLightTheRoom()
	{
		Build();
		Give("photo");
		pbox.diePuzzleSolved = true;
		List<GameObject> f = InsertFuses();
		// Fuses 0, 3 and 4 are showing once the three are in.
		Assert.True(f[0].activeSelf && f[3].activeSelf && f[4].activeSelf);
		f[0].GetComponent<Fuse>().currentOrientation = false;
		// Tapping the handle turns fuse 0 back round. The pairs that follow each swap two fuses,
		// which the wrong-pattern test shows by fuse 3 taking fuse 0's place.
		Tap(f[0].transform.GetChild(0).gameObject, f[0], f[3], f[1], f[4], f[2], f[0]);
		Has();
		// Solving the fuses also lights the room and the stair clue, and flips the wall switch.
		Assert.True(fm.fusesSetCorrectly && lights.lightsOn && fbox.stairTopClue.activeSelf && ls.switchPosition);
	}

	[Fact]
	public void WithTheLightsOnTheStairTopShowsItsClue()
	{
		Build();
		fm.fusesSetCorrectly = true;
		Tap(top.camTarget);
		Assert.Equal("The lights are off above the stairs.", Said);
		Tap(ls.camTarget, ls.wallSwitch, top.camTarget);
		Assert.True(lights.lightsOn);
		// With the lights on, the stair top is the current view.
		Assert.Same(top, Scene.gm.camManagersList[Scene.gm.camManagersList.Count - 1]);
		Tap(door);
		Assert.Equal("The lights are off above the stairs.", Said);
		Tap(wide.camTarget, wide.boxDoor, fbox.camTarget, fbox.fuseSwitch, door);
		Assert.Equal("Broken steps keep me from the door.", Said);
		Assert.True(fbox.stairTopLight.enabled && !fbox.switchMoving);
	}

	[Fact]
	public void TheGridPatternOnTheTilesGivesKey2()
	{
		Build();
		Inspect(40);
		// Tiles 1, 4, 5, 7 and 10, 0.2 s apart. Tile 11 in place of 10 leaves the box locked.
		foreach (int t in new[] { 1, 4, 5, 7, 10 }) Scene.Tap(pbox.tileList[t - 1], 0.2f);
		Assert.True(pbox.tilePuzzleSolved);
		Tap(pbox.key2);
		Has("puzzkey2");
	}

	[Fact]
	public void BothKeysOpenTheBoxForTheJaw()
	{
		Build();
		Give("puzzlebox", "puzzkey1", "puzzkey2");
		Inspect(40);
		// The lid is tapped before the keys go in; the wrong-item test shows a key dropped without
		// that tap is returned.
		Tap(pbox.boxLid);
		Scene.Drop("puzzkey1", pbox.boxLid);
		Scene.Drop("puzzkey2", pbox.boxLid);
		// The 3 s hold turns both keys and opens the lid.
		Scene.Tap(pbox.boxLid, 3f);
		Tap(pbox.jaw);
		Has("jawbone");
		// 45 is the jaw's item index.
		Assert.Equal(45, Scene.ui.inspectHighlight);
	}

	[Fact]
	public void TheJawMakesTheSkeletonHandOverTheLever()
	{
		Build();
		Give("jawbone");
		coffin.camTarget.SetActive(true);
		Tap(coffin.camTarget, coffin.skeletonHead);
		Assert.Equal("It's not HER! Leave me alone!", Said);
		Tap(coffin.coffinLid);
		Scene.Drop("jawbone", coffin.jawTarget);
		Tap(coffin.skeletonHead);
		Assert.Equal("I can't! I can't look at it!", Said);
		// The hand can only be taken once the head's clip completes.
		Scene.ClipEvent(coffin.skeletonHead, "HeadAnimComplete");
		Tap(hand.camTarget, hand.handHitTarget);
		Has("handlever");
	}

	[Fact]
	public void TheLeverOpensTheElevatorAndEndsTheLevel()
	{
		Build();
		Give("handlever");
		Application.platform = RuntimePlatform.Android;
		Tap(lev.camTarget, lev.elevatorDoor);
		Assert.Equal("The door is impenetrable.", Said);
		Scene.Drop("handlever", lev.leverHitTarget);
		Has();
		Assert.Same(end, Scene.gm.camManagersList[Scene.gm.camManagersList.Count - 1]);
		Assert.True(Scene.ui.levelEndingShown);
		// Level 4 is marked 2 and level 5 is marked 1.
		Assert.Equal(new[] { 2, 1 }, new[] { Scene.ui.progress[4], Scene.ui.progress[5] });
		Assert.Equal(new[] { "Jaw Dropper!" }, Social.reportedAchievements);
	}

	[Fact]
	public void TheHintFollowsTheChain()
	{
		Build();
		var steps = new (Action done, string hint)[] {
			(() => { }, "There's an item on the table."), (() => can.boxcutterTaken = true, "I can extend"),
			(() => cutter.bladeIn = false, "I should open the package"), (() => box.oilcanTaken = true, "I can loosen the vice"),
			(() => vice.cleanerApplied = true, "I should take the wheel"), (() => vice.wheelTaken = true, "I think I can attach"),
			(() => wheel.wheelAdded = true, "There's an object beneath"), (() => floor.pickHeadTaken = true, "I should look in the suitcase"),
			(() => suit.sawTaken = true, "I can saw"), (() => stool.legCut = true, "I should take the leg"),
			(() => stool.legRemoved = true, "I think I can make a pickaxe"), (() => pickaxe.pickAxeAssembled = true, "I buried something"),
			(() => floor.floorBroken = true, "I should investigate the shelves"), (() => soup.keyTaken = true, "This key unlocks"),
			(() => lck.freezerUnlocked = true, "What's in the freezer?"), (() => fr.freezerOpen = true, "There's an item on the ground"),
			(() => wheel.screwdriverTaken = true, "I should chip the ice"), (() => fr.boxRemoved = true, "I should search my suitcase"),
			(() => zoom.photoTaken = true, "That damn vacation"), (() => pbox.diePuzzleSolved = true, "There's an item on the table"),
			(() => bottle.baseballTaken = true, "I'm itching"), (() => fw.wrenchAvailable = true, "There's an item on the ground"),
			(() => fw.wrenchTaken = bottle.cleanerTaken = true, "I can unscrew"), (() => cleaner.lidRemoved = true, "If only I could pry"),
			(() => can.lidRemoved = true, "A rag rests"), (() => can.ragTaken = true, "The Gunk Gone"),
			(() => ragItem.cleanerAdded = true, "This rag should"), (() => mess.labelCleaned = true, "Is there something inside"),
			(() => can.fuseTaken = true, "I should investigate the stairs"), (() => step.fuseTaken = true, "There's a loose fuse"),
			(() => fbot.fuseTaken = true, "I have a fuse"), (() => fm.allFusesInserted = true, "I suppose I really blew"),
			(() => fm.fusesSetCorrectly = true, "Maybe the grid patterns"), (() => pbox.numKeysInserted = 2, "I can activate"),
			(() => pbox.keysRotated = true, "I should take Sarah's jaw"), (() => pbox.jawTaken = true, "Though I dread"),
			(() => coffin.jawAdded = true, "What is that skeleton"), (() => hand.leverTaken = true, "I've got to get out") };
		// Flags accumulate in chain order and each hint is matched by its opening words only.
		foreach (var s in steps)
		{
			s.done();
			Scene.gm.ShowHintCallout();
			Assert.StartsWith(s.hint, Said);
		}
	}

	[Fact]
	public void AWrongFusePatternOrTileShapeDoesNothing()
	{
		Build();
		List<GameObject> f = InsertFuses();
		Tap(f[0], f[3], f[1], f[2]);
		Assert.Same(f[3], fm.fuseList[0]);
		// Swapping pairs out of order solves nothing, and input stays open for further tries.
		Assert.False(fm.fusesSetCorrectly || lights.lightsOn || fbox.stairTopClue.activeSelf);
		Assert.True(fm.allowInput);
		Inspect(40);
		foreach (int t in new[] { 1, 4, 5, 7, 11 }) Scene.Tap(pbox.tileList[t - 1], 0.2f);
		// The wrong tile shows the second tile material, and key 2 stays out of reach.
		Assert.Same(pbox.tileMatB, pbox.tileList[10].renderer.material);
		Assert.False(pbox.tilePuzzleSolved || pbox.key2.collider.enabled);
	}

	[Fact]
	public void AWrongItemIsReturned()
	{
		Build();
		Give("boxcutter", "cleaner", "rag", "puzzkey2", "saw");
		Tap(work.camTarget, box.camTarget);
		Scene.Drop("boxcutter", box.cutBoxTarget);
		Assert.Equal("It's not working...", Said);
		Scene.Drop("saw", box.cutBoxTarget);
		Tap(mess.camTarget);
		Scene.Drop("cleaner", mess.label);
		Assert.Equal("I need a way to apply the cleaner.", Said);
		Scene.Drop("rag", mess.label);
		Assert.Equal("I can't clean off the sticky mess.", Said);
		Inspect(37);
		Scene.Drop("cleaner", ragItem.rag);
		Assert.Equal("The cleaner's lid is stuck shut!", Said);
		Inspect(40);
		Scene.Drop("puzzkey2", pbox.boxLid);
		Tap(pbox.boxLid);
		Scene.Drop("puzzkey2", pbox.boxLid);
		Has("boxcutter", "cleaner", "rag", "puzzkey2", "saw");
		// One return for each drop: the blade-in cutter, the saw, the cleaner, the dry rag, the
		// shut cleaner and both tries with key 2.
		Assert.Equal(7, Scene.ui.returnCount);
		Assert.False(box.boxOpen || mess.labelCleaned || ragItem.cleanerAdded || pbox.insertedKey2.activeSelf);
	}
}
