/*
 * Builds the whole first room in the constructor, so every test, on its own xUnit instance, starts
 * from the same unsolved cell. It then checks each puzzle step by tapping views and hotspots,
 * dropping inventory items on tagged targets and raising clip events. Most tests set earlier
 * progress directly, with room flags or Give for the inventory, instead of replaying the chain, so
 * each step is checked alone. The all list collects every added component so that Scene.Start runs
 * once, after every reference is wired. The last tests cover hint order, refused drops, fastened
 * fixtures, wrong combinations and a full inventory.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Room 1 (the cell, "Hellevator 1"): its puzzle chain played as a player would, then its rules.
public class Room1Tests
{
	/// <summary>
	/// Every component made through Add, kept so the constructor can start them together at the
	/// end.
	/// </summary>
	List<Component> all = new List<Component>();
	Room1Window1 win1; Room1Window2 win2; Room1Valve valve; Room1Pillow pillow; Room1BedBolt bedBolt; Room1BedHandle bed;
	Room1Table table; Room1InspectPen pen; Room1DrainFloor drain; Room1RouterBox box; Room1RouterBoxLock boxLock;
	Room1RouterBoxBottom bottom; Room1RouterBoxPuzzle puzzle; Room1Ring1 ring; LightbulbManager lamp; Room1Lever lever;
	Room1Sink sink; Room1Dumbwaiter dumbwaiter; Room1CombinationManager symbols; Room1InspectMouse mouse;
	Room1InspectMouseWindingKey woundMouse; Room1MouseHoleA holeA; Room1MouseHoleB holeB; Room1MouseHoleC holeC; Room1MouseHoleD holeD; Room1ControlPanel panel;
	GameObject wallRing, keyHole;
	/// <summary>
	/// Iron symbols, puzzle arrows and mouse switches, indexed from 0 while their scripts number
	/// them from 1.
	/// </summary>
	GameObject[] irons = new GameObject[4], arrows = new GameObject[9], switches = new GameObject[6];

	T Add<T>(string name = null) where T : Component { T c = Scene.Add<T>(name); all.Add(c); return c; }
	/// <summary>
	/// For hotspot scripts, whose game object is what the room scripts hold.
	/// </summary>
	GameObject Click<T>() where T : Component { return Add<T>().gameObject; }
	/// <summary>
	/// Drop targets are plain objects whose name and tag are both the given string.
	/// </summary>
	static GameObject Tagged(string tag) { GameObject g = Scene.Make(tag); g.tag = tag; return g; }
	// A part that slides across the view: set behind the others so that it hides nothing
	static GameObject Behind() { GameObject g = Scene.Make("moving part"); g.transform.position += new Vector3(0, 0, 20); return g; }

	// The cell as its scene holds it: every view, item and hotspot, joined as the scripts expect.
	public Room1Tests()
	{
		Scene.New(1);
		Add<WindowAudioManager>();
		win1 = Add<Room1Window1>(); win1.calloutTarget = Click<WindowCallout1>();
		win2 = Add<Room1Window2>(); win2.calloutTarget = Click<WindowCallout2>();
		valve = Add<Room1Valve>(); valve.wheel = Click<ClickValveWheel>();
		wallRing = Click<ClickWallRing>();
		pillow = Add<Room1Pillow>(); pillow.pillow = Click<ClickPillow>(); pillow.coin = Click<PickUpCoin>();
		// The bed bolt is a tagged drop target rather than a clickable, because the wrench is
		// dropped on it.
		pillow.boltTarget = Tagged("BedBolt"); pillow.liftBedHitTarget = Click<ClickBedHandle>();
		bedBolt = Add<Room1BedBolt>(); bed = Add<Room1BedHandle>(); holeD = Add<Room1MouseHoleD>();
		holeD.placeMouseTarget = Tagged("MouseHoleD"); holeD.mouse = Click<PickupMouseD>();
		table = Add<Room1Table>(); table.drawerHitTarget = Click<ClickDrawer>(); table.bulb = Click<TakeLightbulb>(); table.pen = Click<PickUpPen>();
		// The item indexes 6, 7, 81 and 83 tie the pen, lockpick, mouse and wound mouse to the
		// InspectObject calls and inspectHighlight checks below.
		pen = Add<Room1InspectPen>(); pen.itemIndex = 6; pen.penTop = Behind(); pen.penBottom = Behind();
		pen.penButton = Click<ClickPenButton>(); pen.penTopTarget = Click<ClickPenTop>(); pen.lockPick = Click<ClickLockPick>();
		Add<Room1InspectLockpick>().itemIndex = 7;
		drain = Add<Room1DrainFloor>(); drain.drainBolt = Tagged("DrainBolt"); drain.drainPlate = Click<ClickDrainPlate>();
		// The box starts locked; tests that skip the lockpick step clear doorLocked themselves.
		box = Add<Room1RouterBox>(); box.doorLocked = true; box.routerBoxDoor = Click<OpenRouterBoxDoor>();
		boxLock = Add<Room1RouterBoxLock>(); boxLock.routerBoxKeyTarget = Tagged("DrainBoxLock");
		bottom = Add<Room1RouterBoxBottom>(); bottom.wrench = Click<PickUpCellWrench>();
		puzzle = Add<Room1RouterBoxPuzzle>();
		// The three box sub-views have box as parent and get plain target objects. The box script
		// holds these as its lock, bottom and puzzle targets.
		foreach (CamManager c in new CamManager[] { boxLock, bottom, puzzle }) { c.parentCam = box; c.camTarget = Scene.Make("target"); }
		box.lockCamTarget = boxLock.camTarget; box.bottomCamTarget = bottom.camTarget; box.puzzleCamTarget = puzzle.camTarget;
		for (int i = 0; i < 9; i++)
		{
			// Arrows are numbered 1 to 9 and each starts at pointingDirection 1, the state
			// SolveDials turns from.
			ClickPuzzleArrow a = Add<ClickPuzzleArrow>(); a.arrowNum = i + 1; a.pointingDirection = 1;
			puzzle.arrowButtonArray.Add(arrows[i] = a.gameObject);
		}
		// Sixteen plain dial objects.
		for (int i = 0; i < 16; i++) puzzle.numberDialArray.Add(Scene.Make("dial"));
		Add<Room1RumbleManager>();
		ring = Add<Room1Ring1>(); ring.wrenchHitTarget = Tagged("RingBolt"); ring.bracketRing = Click<ClickRingA>();
		lamp = Add<LightbulbManager>(); lamp.bulb = Click<ClickLightbulb>(); lamp.bulbHitTarget = Tagged("LightBulb");
		// The fixed bulb's renderer starts off; it is expected on only once a new bulb is
		// attached.
		lamp.fixedBulb = Scene.Make("fixedBulb"); lamp.fixedBulb.renderer.enabled = false;
		// The lever's broken bulb is the lamp's bulb object, so both scripts share one clickable.
		lever = Add<Room1Lever>(); lever.lever = Behind(); lever.brokenBulb = lamp.bulb; lever.weight = Click<ClickLeverWeight>();
		lever.leverWeightTarget = Tagged("CellLever");
		holeB = Add<Room1MouseHoleB>(); holeB.bucket = Click<PickupBucket>(); holeB.buttonOnFloor = Click<PickUpButton>();
		sink = Add<Room1Sink>(); sink.sinkBucketTarget = Tagged("Sink"); sink.sinkBucket = Click<PickUpEmptyBucket>(); sink.windingKey = Click<PickUpWindingKey>();
		dumbwaiter = Add<Room1Dumbwaiter>(); dumbwaiter.dumbwaiterDoor = Click<ClickDumbwaiterDoor>(); dumbwaiter.mouse = Click<PickUpMouseFromDumbwaiter>();
		symbols = Add<Room1CombinationManager>();
		// Symbols numbered 1 to 4, each rotating about z.
		for (int i = 0; i < 4; i++) { ClickIronDetail d = Add<ClickIronDetail>(); d.symbolNum = i + 1; d.rotationAxis = "z"; irons[i] = d.gameObject; }
		mouse = Add<Room1InspectMouse>(); mouse.itemIndex = 81; keyHole = Tagged("MouseKeyHole");
		woundMouse = Add<Room1InspectMouseWindingKey>(); woundMouse.itemIndex = 83;
		for (int i = 0; i < 6; i++) { ClickMouseButtonWindingKeyMouse s = Add<ClickMouseButtonWindingKeyMouse>(); s.switchNum = i + 1; switches[i] = s.gameObject; }
		holeA = Add<Room1MouseHoleA>(); holeA.placeMouseTarget = Tagged("MouseHoleA"); holeA.mouse = Click<PickupMouseA>();
		// Hole A's floor button and hole B's callout are the objects hole B uses, so the result of
		// the mouse's run from hole A shows up in hole B.
		holeA.floorButton = holeB.buttonOnFloor; holeA.holeBCalloutTarget = holeB.calloutTarget = Scene.Make("holeBCallout");
		holeC = Add<Room1MouseHoleC>(); holeC.placeMouseTarget = Tagged("MouseHoleC"); holeC.mouse = Click<PickupMouseC>();
		Add<Room1TransitionManager>();
		panel = Add<Room1ControlPanel>(); panel.elevatorButtonTarget = Tagged("ElevatorButton"); panel.elevatorButton = Click<ClickElevatorButton>();
		// The crash camera carries the listener that receives the ending's clip events.
		panel.crashCam = Add<CrashCamAnimationListener>("CrashCam").gameObject;
		Add<Room1HintManager>();
		// Started only after every reference above is assigned.
		Scene.Start(all.ToArray());
	}

	static List<string> Inv { get { return Scene.ui.inventory; } }
	/// <summary>
	/// Adds names straight to FlashUI's inventory, with no pickup involved.
	/// </summary>
	static void Give(params string[] items) { Inv.AddRange(items); }
	/// <summary>
	/// The current view is the last entry in camManagersList.
	/// </summary>
	static CamManager View { get { return Scene.gm.camManagersList[Scene.gm.camManagersList.Count - 1]; } }

	/// <summary>
	/// Enters the lever view and drops the weight on its target; the lamp tests and the
	/// full-inventory test need the lamp lowered first.
	/// </summary>
	void LowerLamp() { Give("weight"); Scene.Tap(lever.camTarget); Scene.Drop("weight", lever.leverWeightTarget); }

	// The box is open: into the puzzle view, then the arrows turned to the dials' numbers
	void SolveDials()
	{
		// Set directly so the puzzle view can be reached without the lockpick and wrench steps.
		box.doorLocked = false;
		box.doorOpen = true;
		Scene.Tap(box.camTarget);
		Scene.Tap(puzzle.camTarget);
		// Number of taps for each arrow, in arrow order 1 to 9. Each tap is given 0.4f, and a
		// final second lets the last turn settle.
		int[] turns = { 3, 1, 5, 4, 2, 1, 5, 2, 3 };
		for (int i = 0; i < 9; i++) for (int k = 0; k < turns[i]; k++) Scene.Tap(arrows[i], 0.4f);
		Engine.Run(1f);
	}

	[Fact]
	public void WindowsValveAndWallRingAreFlavour()
	{
		WindowAudioManager wind = Object.FindObjectOfType(typeof(WindowAudioManager)) as WindowAudioManager;
		Scene.Tap(win1.camTarget);
		// Entering the first window view raises the exterior wind to 0.65, and going back lowers
		// it to 0.25.
		Assert.Equal(0.65f, wind.exteriorSFX.volume, 2);
		Scene.Tap(win1.calloutTarget);
		Assert.Equal("The landscape of Hell looms below me.", Scene.ui.callout);
		Scene.Back();
		Assert.Equal(0.25f, wind.exteriorSFX.volume, 2);
		Scene.Tap(win2.camTarget);
		Scene.Tap(win2.calloutTarget);
		Assert.Equal("Please let me go. Just let me die.", Scene.ui.callout);
		Scene.Back();
		Scene.Tap(valve.camTarget);
		Scene.Tap(valve.wheel);
		// It is enough that the wheel has turned away from identity.
		Assert.True(valve.wheel.transform.rotation != Quaternion.identity);
		// The wall ring only plays its animation; no item or flag comes of it.
		Scene.Tap(wallRing, 0.5f);
		Assert.True(wallRing.animation.isPlaying);
	}

	[Fact]
	public void MovingThePillowUncoversTheCoin()
	{
		Scene.Tap(pillow.camTarget);
		Scene.Tap(pillow.pillow);
		Scene.Tap(pillow.coin);
		Assert.True(pillow.pillowMoved && pillow.coinTaken);
		Assert.Equal(new[] { "coin" }, Inv);
		Assert.False(pillow.coin.activeSelf);
	}

	[Fact]
	public void TheDrawerHoldsTheBulbAndThePenLiesOnTheTable()
	{
		Scene.Tap(table.camTarget);
		Scene.Tap(table.drawerHitTarget);
		Scene.Tap(table.bulb);
		Scene.Tap(table.pen);
		// The drawer is opened before the bulb is tapped, and the inventory order follows the tap
		// order.
		Assert.Equal(new[] { "lightbulb", "pen" }, Inv);
		Assert.True(table.drawerOpen && table.bulbTaken && table.penTaken);
		Assert.False(table.bulb.activeSelf || table.pen.activeSelf);
	}

	[Fact]
	public void StrippingThePenGivesTheLockpick()
	{
		Give("pen");
		Scene.gm.InspectObject(pen.itemIndex);
		Scene.Tap(pen.penButton);
		Scene.Tap(pen.penTopTarget);
		Scene.Tap(pen.lockPick);
		Assert.Equal(new[] { "lockpick" }, Inv);
		// Taking the lockpick moves the inspect highlight to item 7 and deactivates the pen.
		Assert.Equal(7, Scene.ui.inspectHighlight);
		Assert.True(pen.paperclipTaken);
		Assert.False(pen.penTop.activeSelf || pen.gameObject.activeSelf);
	}

	[Fact]
	public void TheCoinTurnsTheDrainBoltAndThePlateComesOff()
	{
		Give("coin");
		Scene.Tap(drain.camTarget);
		// The coin is used up on the bolt, after which the plate can be taken.
		Scene.Drop("coin", drain.drainBolt);
		Scene.Tap(drain.drainPlate);
		Assert.Empty(Inv);
		Assert.True(drain.boltRemoved && drain.drainRemoved);
		Assert.False(drain.drainPlate.collider.enabled);
	}

	[Fact]
	public void TheLockpickOpensTheBoxLock()
	{
		Give("lockpick");
		Scene.Tap(box.camTarget);
		Scene.Tap(box.lockCamTarget);
		Scene.Drop("lockpick", boxLock.routerBoxKeyTarget);
		Assert.Empty(Inv);
		Assert.True(boxLock.boxUnlocked && box.paperClip.activeSelf && box.routerBoxDoor.collider.enabled);
		Assert.False(box.doorLocked || box.lockCamTarget.activeSelf);
		// Unlocking returns from the lock sub-view to the box view. Going back from there leaves
		// the room and re-enables the box camTarget.
		Assert.Equal(new List<CamManager> { box }, Scene.gm.camManagersList);
		Scene.Back();
		Assert.Empty(Scene.gm.camManagersList);
		Assert.True(box.camTarget.collider.enabled);
	}

	[Fact]
	public void TheOpenBoxHoldsTheWrench()
	{
		// Unlocked but closed: the door tap opens it before the bottom view is entered.
		box.doorLocked = false;
		Scene.Tap(box.camTarget);
		Scene.Tap(box.routerBoxDoor);
		Scene.Tap(bottom.camTarget);
		Scene.Tap(bottom.wrench);
		Assert.Equal(new[] { "wrench" }, Inv);
		Assert.True(box.doorOpen && bottom.wrenchTaken);
		Assert.False(bottom.wrench.activeSelf);
	}

	[Fact]
	public void TheWrenchUnboltsWallRingOneForItsWeight()
	{
		Give("wrench");
		Scene.Tap(ring.camTarget);
		Scene.Drop("wrench", ring.wrenchHitTarget);
		Assert.True(ring.boltRemoved);
		// The wrench is not used up: one return is counted and it stays in the inventory beside
		// the weight.
		Assert.Equal(1, Scene.ui.returnCount);
		Scene.Tap(ring.bracketRing);
		Assert.Equal(new[] { "wrench", "weight" }, Inv);
		Assert.True(ring.ringRemoved);
		// Once the ring is taken, its unit and its view target are hidden.
		Assert.False(ring.ringUnit.activeSelf || ring.camTarget.activeSelf);
	}

	[Fact]
	public void TheUnboltedBedLiftsToShowHoleD()
	{
		Give("wrench");
		// The ring is marked unbolted first; here the wrench dropped on the bed bolt is used up.
		ring.boltRemoved = true;
		Scene.Tap(pillow.camTarget);
		Scene.Drop("wrench", pillow.boltTarget);
		Assert.True(bedBolt.boltUnlocked);
		Assert.Empty(Inv);
		Scene.Back();
		// Lifting the bed uncovers hole D, whose view becomes the current one.
		Scene.Tap(pillow.liftBedHitTarget);
		Assert.True(bed.bedLifted);
		Scene.Tap(holeD.camTarget);
		Assert.Same(holeD, View);
	}

	[Fact]
	public void TheWeightHoldsTheLeverDownAndLowersTheLamp()
	{
		LowerLamp();
		Assert.Empty(Inv);
		Assert.True(lever.weightInserted && lever.leverDown && lever.weight.activeSelf && lamp.bulb.collider.enabled);
		// With the weight in, the bulb wire sits at y 21 and the bulb becomes clickable.
		Assert.Equal(21f, lever.bulbWire.transform.position.y, 2);
	}

	[Fact]
	public void TheBrokenBulbUnscrewsAndTheNewOneLights()
	{
		LowerLamp();
		Give("lightbulb");
		Scene.Tap(lamp.bulb);
		// The unscrew clip's completion event is raised directly before the new bulb is dropped.
		Scene.ClipEvent(lamp.bulb, "UnscrewAnimationComplete");
		Scene.Drop("lightbulb", lamp.bulbHitTarget);
		Assert.Empty(Inv);
		Assert.False(lamp.bulb.activeSelf);
		Assert.True(lamp.bulbAttached && lamp.bulbLight.activeSelf && lamp.fixedBulb.renderer.enabled);
	}

	[Fact]
	public void LettingTheLitLampRiseShowsTheCeilingNumber()
	{
		LowerLamp();
		// With a bulb already attached, taking the weight and going back lets the lamp rise lit
		// and show the ceiling number, and the weight does not return to the inventory.
		lamp.bulbAttached = true;
		Scene.Tap(lever.weight);
		Scene.Back();
		Assert.True(lamp.topLit && lamp.ceilingNumberPlane.renderer.enabled);
		Assert.False(lever.weight.activeSelf);
		Assert.Empty(Inv);
	}

	[Fact]
	public void TheBucketFillsTheSink()
	{
		Scene.Tap(holeB.camTarget);
		Scene.Tap(holeB.bucket);
		// Taking the bucket enables hole B's callout target.
		Assert.True(holeB.calloutTarget.collider.enabled);
		Scene.Back();
		Scene.Tap(sink.camTarget);
		Scene.Drop("bucket", sink.sinkBucketTarget);
		Assert.True(sink.waterAdded && sink.sinkWater.activeSelf);
		// The water shows at alpha 0.95. The bucket left at the sink is then picked up as
		// emptybucket.
		Assert.Equal(0.95f, sink.sinkWater.renderer.material.color.a, 2);
		Scene.Tap(sink.sinkBucket);
		Assert.Equal(new[] { "emptybucket" }, Inv);
	}

	[Fact]
	public void TheIronSymbolsUnlockTheDumbwaiterAndItsToyMouse()
	{
		// Symbols tapped in the order 1, 1, 2, 3, 3, 3 unlock the dumbwaiter;
		// WrongCombinationsDoNothing taps 1 to 4 once each instead.
		foreach (int s in new[] { 1, 1, 2, 3, 3, 3 }) Scene.Tap(irons[s - 1], 0.5f);
		Scene.Tap(dumbwaiter.camTarget);
		Scene.Tap(dumbwaiter.dumbwaiterDoor);
		Scene.Tap(dumbwaiter.mouse);
		Assert.Equal(new[] { "mouse" }, Inv);
		Assert.True(dumbwaiter.doorOpen);
		Assert.False(dumbwaiter.mouse.activeSelf);
	}

	[Fact]
	public void TheDialPuzzleDrainsTheSinkAndShowsTheKey()
	{
		// Drain, lamp and dumbwaiter are marked done first. With them, the dial solution shows the
		// winding key and ends in the sink view.
		drain.drainRemoved = lamp.topLit = dumbwaiter.doorOpen = true;
		SolveDials();
		Assert.True(puzzle.puzzleSolved && sink.windingKey.activeSelf);
		Assert.Equal(new List<CamManager> { sink }, Scene.gm.camManagersList);
	}

	[Fact]
	public void TheWindingKeyWindsTheToyMouse()
	{
		Give("mouse", "emptybucket");
		sink.windingKey.SetActive(true);
		Scene.Tap(sink.camTarget);
		Scene.Tap(sink.windingKey);
		Assert.True(sink.keyTaken);
		Scene.gm.InspectObject(mouse.itemIndex);
		// Dropped in the inspected mouse's keyhole, the key turns mouse into mousewindingkey and
		// moves the highlight to item 83.
		Scene.Drop("windingkey", keyHole);
		Assert.Equal(new[] { "mousewindingkey" }, Inv);
		Assert.True(mouse.windingKeyRunning && woundMouse.gameObject.activeSelf);
		Assert.Equal(83, Scene.ui.inspectHighlight);
	}

	[Fact]
	public void FlippingSwitchesOneThreeAndFiveSetsTheRoute()
	{
		Scene.gm.InspectObject(woundMouse.itemIndex);
		foreach (int s in new[] { 1, 3, 5 }) Scene.Tap(switches[s - 1]);
		// Switches 1, 3 and 5 give the array 0, 0, 0, 0, 1, 1, the route the next test sets
		// directly.
		Assert.Equal(new List<int> { 0, 0, 0, 0, 1, 1 }, woundMouse.switchArray);
	}

	[Fact]
	public void TheWoundMouseRunsTheRouteAndPushesOutTheButton()
	{
		Give("mousewindingkey");
		mouse.windingKeyRunning = true;
		woundMouse.switchArray = new List<int> { 0, 0, 0, 0, 1, 1 };
		Scene.Tap(holeA.camTarget);
		Scene.Drop("mousewindingkey", holeA.placeMouseTarget);
		Scene.Back();
		Assert.True(holeA.mousePathedCorrectly);
		// A correct route hides hole B's callout target and leaves the button there to pick up.
		Assert.False(holeB.calloutTarget.activeSelf);
		Scene.Tap(holeB.camTarget);
		Scene.Tap(holeB.buttonOnFloor);
		Assert.Equal(new[] { "button" }, Inv);
		Assert.True(holeB.buttonTaken);
	}

	[Fact]
	public void TheButtonStartsTheElevatorAndTheEndingCompletesTheGame()
	{
		Give("button");
		Scene.Tap(panel.camTarget);
		Scene.Drop("button", panel.elevatorButtonTarget);
		Assert.Empty(Inv);
		Scene.Tap(panel.elevatorButton);
		// Pressing the button hands the view to the crash camera: camLock is on and the main
		// camera is off.
		Assert.True(panel.crashCam.activeSelf && Scene.gm.camLock);
		Assert.False(Scene.gm.mainCam.enabled);
		// The ending's clip events are raised by hand, one after another.
		foreach (string e in new[] { "FireCrashProofs", "ReleaseCrashDebris", "OpenElevatorDoors", "ShowEndPlane" }) Scene.ClipEvent(panel.crashCam, e);
		Assert.True(panel.crashProofs.isPlaying && panel.debris.activeSelf && panel.endPlane.activeSelf);
		Assert.True(Scene.ui.levelEndingShown && Scene.ui.completedGraphic);
		Engine.Run(3f);
		// Three seconds later, level key 5 is saved as 2 and the scene numbered 6 is loaded with
		// the loading indicator shown.
		Assert.Equal(2, PlayerPrefs.GetInt("level5"));
		Assert.True(Scene.ui.loadingShown);
		Assert.Equal("Hellevator 6", Application.loadedLevelName);
	}

	/// <summary>
	/// Passes only if the callout contains the given phrase.
	/// </summary>
	void Hint(string part) { Scene.gm.ShowHintCallout(); Assert.Contains(part, Scene.ui.callout); }

	[Fact]
	public void TheHintFollowsTheFurthestStepReached()
	{
		// The flags accumulate, so each hint is read with every earlier step already marked done.
		Hint("search the table");
		table.penTaken = true; Hint("more to this pen");
		pen.paperclipTaken = true; Hint("pick the lock");
		boxLock.boxUnlocked = true; Hint("bottom of the box");
		bottom.wrenchTaken = true; Hint("wall ring");
		ring.ringRemoved = true; Hint("hold the lever down");
		lever.weightInserted = true; Hint("bulb is broken");
		lamp.bulbAttached = true; Hint("lamp rise");
		lamp.topLit = true; Hint("iron symbols");
		dumbwaiter.doorOpen = true; Hint("pillow");
		drain.drainRemoved = true; Hint("yellow dial");
		puzzle.puzzleSolved = true; Hint("sink drained");
		sink.keyTaken = true; Hint("toy mouse in the dumbwaiter");
		mouse.windingKeyRunning = true; Hint("switches");
		holeA.mousePathedCorrectly = true; Hint("another hole");
		holeB.buttonTaken = true; Hint("missing a button");
		panel.buttonInserted = true; Hint("Push the button");
	}

	[Fact]
	public void AWrongItemOrATargetOutOfViewReturnsTheItem()
	{
		Give("coin");
		// The drop on the drain bolt comes from outside the drain view, and the coin is the wrong
		// item for the lever. Both return the coin, for two returns and no change.
		Scene.Drop("coin", drain.drainBolt);
		Scene.Tap(lever.camTarget);
		Scene.Drop("coin", lever.leverWeightTarget);
		Assert.Equal(2, Scene.ui.returnCount);
		Assert.Equal(new[] { "coin" }, Inv);
		Assert.False(drain.boltRemoved || lever.weightInserted);
	}

	[Fact]
	public void FastenedThingsHoldUntilFreed()
	{
		Scene.Tap(ring.camTarget);
		// Without the wrench, the bracket ring only animates.
		Scene.Tap(ring.bracketRing, 0.5f);
		Assert.True(ring.bracketRing.animation.isPlaying);
		Scene.Back();
		Scene.Tap(drain.camTarget);
		Scene.Tap(drain.drainPlate);
		Assert.Equal("The drain plate is bolted down.", Scene.ui.callout);
		Scene.Back();
		Scene.Tap(pillow.liftBedHitTarget);
		Assert.Equal("The bed is bolted to the floor.", Scene.ui.callout);
		Scene.Tap(dumbwaiter.camTarget);
		Scene.Tap(dumbwaiter.dumbwaiterDoor);
		Assert.Equal("The dumbwaiter is locked.", Scene.ui.callout);
		Assert.Empty(Inv);
		Assert.False(ring.ringRemoved || drain.drainRemoved || bed.bedLifted || dumbwaiter.doorOpen);
	}

	[Fact]
	public void WrongCombinationsDoNothing()
	{
		// Tapping 1, 2, 3, 4 once each leaves the dumbwaiter locked.
		foreach (GameObject s in irons) Scene.Tap(s, 0.5f);
		Assert.True(dumbwaiter.doorLocked);
		lamp.topLit = dumbwaiter.doorOpen = true;
		SolveDials();
		// With the drain still in place, the dial moves are not accepted: the red dial reads 3 and
		// the puzzle stays unsolved. Removing the drain and turning arrow 1 once more does not
		// solve it either.
		Assert.Equal(3, puzzle.GetRedDialValue());
		Assert.False(puzzle.puzzleSolved);
		drain.drainRemoved = true;
		Scene.Tap(arrows[0]);
		Assert.False(puzzle.puzzleSolved || sink.windingKey.activeSelf);
	}

	[Fact]
	public void AMouseOnAWrongRouteRunsBackOut()
	{
		Give("mousewindingkey");
		// switchArray is left as built, so the route is wrong: the mouse runs back out, hole B's
		// callout stays active, and the mouse can be taken again from hole A.
		mouse.windingKeyRunning = true;
		Scene.Tap(holeA.camTarget);
		Scene.Drop("mousewindingkey", holeA.placeMouseTarget);
		Scene.Back();
		Assert.False(holeA.mousePathedCorrectly || holeA.mouseInHole);
		Assert.True(holeA.mouseFromHoleAnimation.activeSelf && holeB.calloutTarget.activeSelf);
		Scene.Tap(holeA.camTarget);
		Scene.Tap(holeA.mouse);
		Assert.Equal(new[] { "mousewindingkey" }, Inv);
	}

	[Fact]
	public void WithoutANewBulbTheWeightComesBackAndTheLampShowsNothing()
	{
		LowerLamp();
		Scene.Tap(lever.weight);
		Scene.Back();
		// With no new bulb, taking the weight returns it to the inventory and the lamp shows no
		// number.
		Assert.Equal(new[] { "weight" }, Inv);
		Assert.False(lamp.topLit || lamp.ceilingNumberPlane.renderer.enabled);
	}

	[Fact]
	public void AFullInventoryRefusesAPickup()
	{
		for (int i = 0; i < Scene.ui.slotCount; i++) Give("item" + i);
		Scene.Tap(pillow.camTarget);
		Scene.Tap(pillow.coin);
		Assert.False(pillow.coinTaken);
		Assert.True(pillow.coin.activeSelf);
		// Freeing one slot lets the same tap succeed.
		Inv.RemoveAt(0);
		Scene.Tap(pillow.coin);
		Assert.Contains("coin", Inv);
	}

	[Fact]
	public void AFullInventoryLeavesTheMiceTheWeightAndTheButtonWhereTheyLie()
	{
		// The lamp is lowered so the lever holds the weight, whose pickup is refused later with a
		// full inventory.
		LowerLamp();
		Scene.Back();
		holeD.camTarget.collider.enabled = true; // the bed is lifted
		CamManager[] holes = { holeA, holeC, holeD };
		GameObject[] targets = { holeA.placeMouseTarget, holeC.placeMouseTarget, holeD.placeMouseTarget };
		GameObject[] mice = { holeA.mouse, holeC.mouse, holeD.mouse };
		Give("mouse", "mouse", "mouse");
		// Each mouse is placed in its hole first, and only then is the inventory filled to
		// slotCount.
		for (int i = 0; i < 3; i++) { Scene.Tap(holes[i].camTarget); Scene.Drop("mouse", targets[i]); Scene.Back(); }
		for (int i = 0; i < Scene.ui.slotCount; i++) Give("item" + i);
		for (int i = 0; i < 3; i++)
		{
			Scene.Tap(holes[i].camTarget);
			// The refused pickup leaves the mouse active and clickable on the floor, and the
			// hole's place target disabled when the view is entered again.
			Scene.Tap(mice[i]);
			Scene.Back();
			Scene.Tap(holes[i].camTarget);
			Assert.True(mice[i].activeSelf && mice[i].collider.enabled);
			Assert.False(targets[i].collider.enabled);
			Scene.Back();
		}
		Assert.True(holeA.mouseOnFloor && holeC.mouseOnFloor && holeD.mouseOnFloor);
		Scene.Tap(lever.camTarget);
		// Taking the weight is refused too: it stays inserted and shown.
		Scene.Tap(lever.weight);
		Assert.True(lever.weightInserted && lever.weight.activeSelf);
		Scene.Back();
		Scene.Tap(holeB.camTarget);
		Scene.Tap(holeB.buttonOnFloor);
		Assert.True(holeB.buttonOnFloor.activeSelf);
		// One freed slot lets the button be taken.
		Inv.RemoveAt(0);
		Scene.Tap(holeB.buttonOnFloor);
		Assert.True(holeB.buttonTaken && Inv.Contains("button"));
	}
}
