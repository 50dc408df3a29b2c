/*
 * Tests for the apartment room's game code. Build assembles the whole room: it creates every
 * component through Part so that one array reaches Scene.Start, gives click scripts their numbers
 * or functions through Click, and gives inspectable items their indexes through Item, then seeds
 * the inventory. Each test drives the scene with Scene.Tap, Scene.Drop and Engine frames, then
 * reads state back through Temp, Shown and Inventory. The static fields hold the room from one
 * Build to the asserts that follow it, so any test that reads them must call Build first. Three
 * tests skip Build and make their own small scenes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// Room 2, the apartment (scene "Hellevator 2"): its puzzle chain from the thermostat to the elevator, its hints and its rules.
public class Room2Tests
{
	/// <summary>
	/// Every component made through Part, in creation order; Build hands this list to Scene.Start,
	/// so anything added straight through Scene.Add is left out of that call.
	/// </summary>
	static List<Component> parts;
	static Room2Thermostat thermo;
	static Room2Radiator radiator;
	static Room2DoorBase doorBase;
	static Room2Clock clock;
	static Room2DVD dvd;
	static Room2Television tv;
	static Room2PanelManager panels;
	static Room2FireplaceLeft fl;
	static Room2FireplaceRight fr;
	static Room2Fireplace fireplace;
	static Room2InspectMatchbook matchbook;
	static Room2InspectRemote remote;
	static Room2InspectCane cane;
	static Room2Mantle mantle;
	static Room2MantleLeft ml;
	static CeilingFanManager fan;
	static Room2Window window;
	static Room2Painting painting;
	static Room2InspectTemplate template;
	static Room2ElevatorControls ec;
	static Room2Ending ending;
	/// <summary>
	/// Tagged drop targets that Build creates and keeps only here; tests drop items on them by
	/// object.
	/// </summary>
	static GameObject log, batterySlot, latch, hitTop, hitBottom;
	/// <summary>
	/// Click fills this from each script's string field; a later Click with the same string
	/// replaces the earlier entry.
	/// </summary>
	static Dictionary<string, GameObject> buttons;

	/// <summary>
	/// Adds the component and records it in parts, which feeds Scene.Start.
	/// </summary>
	static T Part<T>() where T : Component { T c = Scene.Add<T>(); parts.Add(c); return c; }

	// A click script on its own object, with its number or function; buttons are kept by function.
	static GameObject Click<T>(string function = null) where T : Component
	{
		// Each public int field gets int.Parse(function) and each string field gets the function
		// itself, so a script with an int field must be given a numeric string; with no argument
		// int.Parse sees null and throws.
		T c = Part<T>();
		foreach (FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(int)) f.SetValue(c, int.Parse(function));
			else if (f.FieldType == typeof(string)) { f.SetValue(c, function); buttons[function] = c.gameObject; }
		return c.gameObject;
	}

	/// <summary>
	/// itemIndex is the number that Inspect later opens, e.g. the matchbook is 12 with the tag
	/// "Matchbook"; other items keep "Untagged".
	/// </summary>
	static T Item<T>(int index, string tag = "Untagged") where T : InspectItemManager { T c = Part<T>(); c.itemIndex = index; c.tag = tag; return c; }

	static GameObject Tagged(string name, string tag) { GameObject g = Scene.Make(name); g.tag = tag; return g; }

	// Moving things get a place clear of the others.
	static GameObject At(GameObject g, float x, float y) { g.transform.position = new Vector3(x, y, 10f); return g; }

	/// <summary>
	/// Calls make with 1 through n rather than from 0, so N(4, i =&gt; Click&lt;ClickPanel&gt;(i +
	/// "")) numbers the panels "1" to "4".
	/// </summary>
	static List<T> N<T>(int n, Func<int, T> make)
	{
		List<T> l = new List<T>();
		for (int i = 1; i <= n; i++) l.Add(make(i));
		return l;
	}

	/// <summary>
	/// The textures are separate objects, so Shown can tell them apart by reference with IndexOf.
	/// </summary>
	static List<Texture> Tex(int n) { return N<Texture>(n, i => new Texture2D()); }

	// The room as its scene holds it; the player is in the home view with the given items.
	static void Build(params string[] items)
	{
		Scene.New(2);
		// A fixed seed makes any random choice in the room repeat from run to run.
		UnityEngine.Random.seed = 2;
		parts = new List<Component>();
		buttons = new Dictionary<string, GameObject>();
		thermo = Part<Room2Thermostat>();
		thermo.digitTextureList = Tex(10);
		thermo.thermoSlider = At(Click<ClickThermoSlider>(), 2f, 2f);
		thermo.thermoButton = Click<ClickThermoButton>();
		radiator = Part<Room2Radiator>();
		radiator.valve = Click<TurnValve>();
		radiator.cane = Click<TakeCane>();
		doorBase = Part<Room2DoorBase>();
		clock = Part<Room2Clock>();
		// The clock and the door share one notice object, so taking it at the door also hides it
		// for the clock.
		clock.evictionNotice = doorBase.evictionNotice = Click<ClickEvictionNotice>();
		clock.arm1 = Click<ClockButtonClick>("1");
		clock.arm2 = Click<ClockButtonClick>("2");
		clock.clockDisk = Click<TakeClockDisk>();
		dvd = Part<Room2DVD>();
		dvd.dvdTray = At(Tagged("tray", "DVDTray"), 0f, 3f);
		dvd.clockDisk = Click<TakeClockDiskFromDVD>();
		dvd.digitTextureList = Tex(10);
		dvd.powerButtonList = Tex(2);
		dvd.digitPlaneList = N(4, i => Scene.Make("digit"));
		// DVD buttons are registered by function; the power button is then looked up by its key.
		foreach (string f in new[] { "power", "eject", "1", "2", "3", "4" }) Click<DVDButtonPress>(f);
		dvd.powerButton = buttons["power"];
		tv = Part<Room2Television>();
		tv.spinnerList = N(3, i => Click<ClickSpinner>(i + ""));
		tv.spinnerVelocityList = new List<float> { 0, 0, 0 };
		tv.numObjectList = N(3, i => Scene.Make("number"));
		// The knob steps through these values and adds one of them to the room temperature: the
		// weather channel first adds 10, two knob turns give -30, and three give 178, which takes
		// 488 to 666.
		tv.weatherTempList = new List<int> { 10, 25, -30, 178, 40, 50, 60, 70 };
		tv.channelNumberList = Tex(10);
		tv.knob = Click<TurnTVDial>();
		panels = Part<Room2PanelManager>();
		panels.panelList = N(4, i => Click<ClickPanel>(i + ""));
		panels.panelTextureList = Tex(4);
		panels.panelValues = new List<int>();
		fl = Part<Room2FireplaceLeft>();
		fl.hiddenDoor = At(Scene.Make("doorL"), -4f, 3f);
		fl.remote = Click<TakeRemote>();
		fr = Part<Room2FireplaceRight>();
		fr.hiddenDoor = At(Scene.Make("doorR"), 4f, 3f);
		fr.matches = Click<TakeMatchbook>();
		fireplace = Part<Room2Fireplace>();
		fireplace.fireplaceBrick = Click<ClickBrick>();
		log = Tagged("log", "FireplaceLog");
		matchbook = Item<Room2InspectMatchbook>(12, "Matchbook");
		matchbook.boxSlider = Click<PushMatchBox>();
		matchbook.match = Click<TakeMatchbookMatch>();
		// The plain match (13) and the lit match (15) are only created here; the striking test
		// expects inspect slot 15 to be highlighted afterwards.
		Item<Room2InspectMatch>(13);
		Item<Room2InspectLitMatch>(15);
		remote = Item<Room2InspectRemote>(18);
		remote.battery = Scene.Make("remoteBattery");
		// The battery model starts hidden; the insertion test expects it to be shown.
		remote.battery.SetActive(false);
		batterySlot = Tagged("batterySlot", "RemoteBattery");
		Click<RemoteButtonPress>("7");
		Click<RemoteButtonPress>("5");
		cane = Item<Room2InspectCane>(20, "CaneHook");
		mantle = Part<Room2Mantle>();
		mantle.hook = Click<ClickFireplaceHook>();
		ml = Part<Room2MantleLeft>();
		ml.battery = Click<PickupBattery>();
		ml.bookCover = Click<ClickBook>();
		ml.template = Click<TakeTemplate>();
		latch = Tagged("latch", "BookLatch");
		fan = Part<CeilingFanManager>();
		// The hooked-cane test expects this starting speed of 5 to drop to 1.
		fan.fanSpeed = 5;
		fan.fanChain = Tagged("chain", "CaneCeilingFan");
		window = Part<Room2Window>();
		window.windowPane = Tagged("pane", "WindowPane");
		// Two materials: the broken-window test expects the pane to end up with the second one.
		window.windowMatList = new List<Material> { new Material(), new Material() };
		window.glassShard = Click<TakeGlassShard>();
		painting = Part<Room2Painting>();
		painting.sprayCan = Click<TakeSprayCan>();
		template = Item<Room2InspectTemplate>(22);
		template.templateTextureList = Tex(3);
		hitTop = Tagged("HitTop", "Template");
		hitBottom = Tagged("HitBottom", "Template");
		ec = Part<Room2ElevatorControls>();
		ec.templateHitspot = Click<ClickElevatorControls>();
		// The tag is set after Click, so it overrides the default tag.
		ec.templateHitspot.tag = "EmptyControlPanel";
		ec.bottomButton = Click<ClickDownElevatorButton>();
		ending = Part<Room2Ending>();
		// The hint manager is kept only in parts; tests reach hints through
		// Scene.gm.ShowHintCallout.
		Part<Room2HintManager>();
		// Started only after every field is wired; the inventory items are added after Start.
		Scene.Start(parts.ToArray());
		Scene.ui.inventory.AddRange(items);
	}

	// The value a display shows: which of its textures is on it.
	static int Shown(GameObject g, List<Texture> list) { return list.IndexOf(g.renderer.material.mainTexture); }

	/// <summary>
	/// Reads the three digit planes as hundreds, tens and ones: digits 1, 6 and 8 give 168. A
	/// texture missing from the list counts as -1 and skews the sum.
	/// </summary>
	static int Temp() { List<Texture> d = thermo.digitTextureList; return Shown(thermo.digit1, d) * 100 + Shown(thermo.digit2, d) * 10 + Shown(thermo.digit3, d); }

	/// <summary>
	/// One frame after opening lets the inspect view settle before the next tap or drop.
	/// </summary>
	static void Inspect(int index) { Scene.gm.InspectObject(index); Engine.Frame(); }

	/// <summary>
	/// Gives up after 2000 frames without failing; a condition that never holds shows up only in
	/// the asserts that follow.
	/// </summary>
	static void Until(Func<bool> done) { for (int i = 0; i < 2000 && !done(); i++) Engine.Frame(); }

	// The player pulls the next lever when it is back and the hand shows the wanted angle.
	static bool Hand(GameObject hand, float from, float to) { float a = hand.transform.eulerAngles.x; return !clock.buttonAnimating && a > from && a < to; }

	/// <summary>
	/// Checks order as well as contents, so two items picked up the other way round fail.
	/// </summary>
	static void Inventory(params string[] items) { Assert.Equal(new List<string>(items), Scene.ui.inventory); }

	[Fact]
	public void HeatSliderTurnsTheHeatOnAndAddsAHundredDegrees()
	{
		Build();
		// The thermostat starts at 68, and turning on the heat adds 100, giving 168.
		Scene.Tap(thermo.camTarget);
		Scene.Tap(thermo.thermoSlider);
		Assert.True(thermo.heatOn && thermo.ceilingSmoke2.isPlaying);
		Assert.Equal(168, Temp());
	}

	[Fact]
	public void RadiatorValveLetsOutSteamAndAddsItsHeat()
	{
		Build();
		// The radiator's steam adds 120 to the base 68, giving 188.
		Scene.Tap(radiator.camTarget);
		Scene.Tap(radiator.valve);
		Assert.True(radiator.steamOn && thermo.ceilingSmoke1.isPlaying);
		Assert.Equal(188, Temp());
	}

	[Fact]
	public void CaneByTheRadiatorIsTaken()
	{
		Build();
		Scene.Tap(radiator.camTarget);
		Scene.Tap(radiator.cane);
		Inventory("cane");
		Assert.False(radiator.cane.activeSelf);
	}

	[Fact]
	public void EvictionNoticeIsTakenFromTheDoor()
	{
		Build();
		Scene.Tap(doorBase.camTarget);
		Scene.Tap(doorBase.evictionNotice);
		Inventory("evictionnotice");
		Assert.False(doorBase.evictionNotice.activeSelf || doorBase.camTarget.activeSelf);
	}

	[Fact]
	public void ClockHandsSetToTheNoticeTimeOpenTheClockAndGiveTheDisk()
	{
		Build("evictionnotice");
		clock.evictionNotice.SetActive(false);
		Scene.Tap(clock.camTarget);
		// The first pull uses no wait; the loop then runs frames until the lever is back and hand
		// 1 sits between 260 and 280 degrees, and hand 2 is then waited on between 80 and 100. A
		// third pull on the first lever then sets the clock.
		Scene.Tap(clock.arm1, 0);
		Until(() => Hand(clock.clockHand1, 260, 280));
		Scene.Tap(clock.arm2, 0);
		Until(() => Hand(clock.clockHand2, 80, 100));
		Scene.Tap(clock.arm1);
		Assert.True(clock.clockSet);
		// The open clock door is compared to one decimal place.
		Assert.Equal(241.2f, clock.clockDoor.transform.eulerAngles.y, 1);
		Inventory();
		Scene.Tap(clock.clockDisk);
		Inventory("clockdisk");
	}

	[Fact]
	public void DiskAndCode2045PlayTheDvdOnTheTelevision()
	{
		Build("clockdisk");
		Scene.Tap(dvd.camTarget);
		Scene.Tap(buttons["power"]);
		Scene.Tap(buttons["eject"]);
		Scene.Drop("clockdisk", dvd.dvdTray);
		Inventory();
		int[] code = { 2, 0, 4, 5 };
		for (int i = 0; i < 4; i++)
			while (Shown(dvd.digitPlaneList[i], dvd.digitTextureList) != code[i]) Scene.Tap(buttons[(i + 1).ToString()], 0.3f);
		Engine.Run(1.5f);
		Assert.True(dvd.dvdSetCorrectly);
		// After the code plays, only the television remains in the camera list.
		Assert.Equal(new List<CamManager> { tv }, Scene.gm.camManagersList);
		Assert.True(tv.spinnerList.TrueForAll(s => s.activeSelf));
		Assert.True(dvd.diskIn);
	}

	[Fact]
	public void TappedSpinnerShowsItsNumberOnlyWhileItTurns()
	{
		Build();
		tv.spinnerList.ForEach(s => s.SetActive(true));
		Scene.Tap(tv.camTarget);
		// A 0.1 second wait still catches the number fading in; after two seconds its alpha has
		// reached zero.
		Scene.Tap(tv.spinnerList[0], 0.1f);
		Assert.True(tv.numObjectList[0].renderer.material.color.a > 0.05f);
		Engine.Run(2f);
		Assert.True(tv.numObjectList[0].renderer.material.color.a <= 0f);
	}

	[Fact]
	public void FireplacePanelsSet2314OpenBothHiddenDoors()
	{
		Build();
		Scene.Tap(fireplace.camTarget);
		int[] goal = { 2, 3, 1, 4 };
		for (int i = 0; i < 4; i++)
			while (Shown(panels.panelList[i], panels.panelTextureList) + 1 != goal[i]) Scene.Tap(panels.panelList[i], 0.6f);
		Engine.Run(1.5f);
		Assert.True(panels.panelsOpen && fl.hiddenDoorOpen && fr.hiddenDoorOpen);
		// The left hidden door is placed at y 3 and is expected to rise to y 5.
		Assert.Equal(5f, fl.hiddenDoor.transform.position.y, 3);
		Assert.True(fl.remote.collider.enabled && fr.matches.collider.enabled);
	}

	[Fact]
	public void MatchTakenFromTheMatchbookIsStruckOnIt()
	{
		Build();
		// The door is marked open directly, so the panel puzzle is skipped.
		fr.hiddenDoorOpen = true;
		Scene.Tap(fr.camTarget);
		Scene.Tap(fr.matches);
		Inventory("matchbook");
		Inspect(12);
		Scene.Tap(matchbook.boxSlider);
		Scene.Tap(matchbook.match);
		Inventory("matchbook", "match");
		Inspect(12);
		Scene.Drop("match", matchbook);
		Inventory("matchlit");
		Assert.True(matchbook.matchLit);
		Assert.Equal(15, Scene.ui.inspectHighlight);
	}

	[Fact]
	public void LitMatchOnTheLogsLightsTheFire()
	{
		Build("matchlit");
		Scene.Tap(fireplace.camTarget);
		// The fire adds 200 to the base 68, giving 268.
		Scene.Drop("matchlit", log);
		Inventory();
		Assert.True(fireplace.fireplaceLit && fireplace.fireplaceFireA.isPlaying && thermo.doorSmoke.isPlaying);
		Assert.Equal(268, Temp());
	}

	[Fact]
	public void RemoteAndBatteryAreTakenAndTheBatteryGoesIn()
	{
		Build();
		// The hidden door flag is set directly so the remote can be reached without the panels.
		fl.hiddenDoorOpen = true;
		Scene.Tap(fl.camTarget);
		Scene.Tap(fl.remote);
		Scene.Tap(ml.camTarget);
		Scene.Tap(ml.battery);
		Inventory("remote", "battery");
		Inspect(18);
		Scene.Drop("battery", batterySlot);
		Inventory("remote");
		Assert.True(remote.batteryInserted && remote.battery.activeSelf);
	}

	[Fact]
	public void HookOnTheCanePullsTheFanChainAndSlowsTheBlades()
	{
		Build("cane");
		Scene.Tap(mantle.camTarget);
		Scene.Tap(mantle.hook);
		Scene.Tap(mantle.hook);
		Inventory("cane", "hook");
		Inspect(20);
		Scene.Drop("hook", cane);
		Assert.True(cane.hookAttached && cane.hook.activeSelf);
		Inventory("cane");
		Scene.gm.CloseInspectObject();
		// The cane is dropped with a 2.5 second wait so the chain pull can finish before the fan
		// is checked.
		Scene.Drop("cane", fan.fanChain, 2.5f);
		Inventory();
		Assert.False(fan.fanOn);
		Assert.Equal(1f, fan.fanSpeed, 3);
	}

	[Fact]
	public void Channel75OnTheRemoteShowsTheWeather()
	{
		Build("remote");
		remote.batteryInserted = true;
		Inspect(18);
		Scene.Tap(buttons["7"], 0.5f);
		Scene.Tap(buttons["5"], 0.5f);
		Scene.gm.CloseInspectObject();
		Assert.True(tv.weatherChannelSet && tv.weatherChannel.renderer.enabled && tv.weatherHighlight.renderer.enabled);
		// Channel 75 adds the first weather value, 10, to 68, giving 78.
		Assert.Equal(78, Temp());
		Scene.Tap(tv.camTarget);
		Inventory();
	}

	[Fact]
	public void KnobTurnedToTheHotDayReaches666AndSetsTheRoomOnFire()
	{
		Build();
		// 488 is 68 plus 100, 120 and 200; three knob turns add 178 to reach 666, and a fourth
		// turn leaves it there.
		thermo.temperature = 488;
		tv.weatherChannelSet = true;
		Scene.Tap(tv.camTarget);
		for (int day = 2; day <= 4; day++) Scene.Tap(tv.knob, 0.6f);
		Assert.Equal(666, Temp());
		Assert.True(thermo.finalTemperatureSet && thermo.roomFire1.isPlaying);
		Assert.Contains("KlaxonLoop", AudioController.played);
		Scene.Tap(tv.knob, 0.6f);
		Assert.Equal(666, thermo.temperature);
	}

	[Fact]
	public void ThermostatButtonAt666OpensTheSafeWithTheSprayCan()
	{
		Build();
		thermo.finalTemperatureSet = true;
		Scene.Tap(thermo.camTarget);
		Scene.Tap(thermo.thermoButton);
		Assert.True(painting.safeOpened && painting.paintingFallen);
		Scene.Tap(painting.camTarget);
		Assert.Equal(219.6f, painting.safeDoor.transform.eulerAngles.y, 1);
		Scene.Tap(painting.sprayCan);
		Inventory("spraycan");
		Assert.False(painting.sprayCan.activeSelf);
	}

	[Fact]
	public void BrickBreaksTheWindowOnTheSecondHitAndLeavesAShard()
	{
		Build();
		GameObject brick = fireplace.fireplaceBrick;
		Scene.Tap(fireplace.camTarget);
		// The first tap on the brick is not enough: it falls only on the second, and it can be
		// taken only after its AnimationComplete clip event.
		Scene.Tap(brick);
		Scene.Tap(brick);
		Assert.True(fireplace.brickFallen);
		Inventory();
		Scene.ClipEvent(brick, "AnimationComplete");
		Scene.Tap(brick);
		Inventory("brick");
		Assert.False(brick.activeSelf);
		Scene.Tap(window.camTarget);
		// A drop before the pane is ready returns the brick, which the returnCount of 1 shows; the
		// second drop breaks the glass.
		Scene.Drop("brick", window.windowPane);
		Inventory("brick");
		Assert.Equal(1, Scene.ui.returnCount);
		Scene.Drop("brick", window.windowPane);
		Inventory();
		Assert.Same(window.windowMatList[1], window.windowPane.renderer.material);
		Assert.True(window.windowBroken && window.glassShard.activeSelf);
		Scene.Tap(window.glassShard);
		Inventory("glass");
	}

	[Fact]
	public void GlassCutsTheBookStrapAndTheTemplateIsTaken()
	{
		Build("glass");
		Scene.Tap(ml.camTarget);
		Scene.Tap(ml.bookCover);
		Assert.Equal("A leather strap keeps the book closed.", Scene.ui.callout);
		// The shard cuts the strap but stays in the inventory, and the returnCount of 1 shows it
		// was handed back.
		Scene.Drop("glass", latch);
		Inventory("glass");
		Assert.Equal(1, Scene.ui.returnCount);
		Assert.False(ml.bookLocked);
		Assert.Equal(12.6f, ml.bookCover.transform.eulerAngles.x, 1);
		Scene.Back(); // leaving closes the book
		Scene.Tap(ml.camTarget);
		Scene.Tap(ml.bookCover);
		Scene.Tap(ml.template);
		Inventory("glass", "template");
		Assert.False(ml.template.activeSelf);
	}

	[Fact]
	public void GlassCutsBothHolesInTheInspectedTemplate()
	{
		Build("glass", "template");
		Inspect(22);
		// Each cut swaps in a texture: the top cut gives index 0 on templateA and the bottom cut
		// gives index 2 on templateB. The shard is used up only after the second cut.
		Scene.Drop("glass", hitTop);
		Assert.True(template.topCut);
		Assert.Equal(0, Shown(template.templateA, template.templateTextureList));
		Inventory("glass", "template");
		Assert.Equal(1, Scene.ui.returnCount);
		Scene.Drop("glass", hitBottom);
		Assert.True(template.bottomCut);
		Assert.Equal(2, Shown(template.templateB, template.templateTextureList));
		Inventory("template");
	}

	[Fact]
	public void TemplateThenSprayPaintMakeTheElevatorButtons()
	{
		Build("template", "spraycan");
		// Both cuts are set directly so the template can be placed on the wall.
		template.topCut = template.bottomCut = true;
		Scene.Tap(ec.camTarget);
		Scene.Tap(ec.templateHitspot);
		Assert.Equal("The elevator controls are missing!", Scene.ui.callout);
		Scene.Drop("template", ec.templateHitspot);
		Inventory("spraycan");
		Assert.True(ec.templateOnWall.activeSelf);
		Scene.Drop("spraycan", ec.templateHitspot);
		Inventory();
		Assert.True(ec.topButton.activeSelf && ec.bottomButton.activeSelf);
		Assert.False(ec.templateHitspot.activeSelf);
	}

	[Fact]
	public void DownButtonOpensTheElevatorAndEndsTheLevel()
	{
		Build();
		// The platform is set to Android before the final tap, which waits 5 seconds for the
		// ending to run.
		Application.platform = RuntimePlatform.Android;
		ec.bottomButton.SetActive(true);
		Scene.Tap(ec.camTarget);
		Scene.Tap(ec.bottomButton, 5f);
		Assert.Same(ending, Scene.gm.camManagersList[Scene.gm.camManagersList.Count - 1]);
		Assert.True(Scene.ui.levelEndingShown);
		Assert.Equal("menu", Scene.gm.gameState);
		Assert.Equal(new[] { 2, 1, 2, 1 }, new[] { Scene.ui.progress[3], Scene.ui.progress[4], PlayerPrefs.GetInt("level3"), PlayerPrefs.GetInt("level4") });
		Assert.Equal(new List<string> { "Burning Down the House!" }, Social.reportedAchievements);
	}

	// The HUD's hint button.
	static void Hint(Action set, string text) { set(); Scene.gm.ShowHintCallout(); Assert.Equal(text, Scene.ui.callout); }

	[Fact]
	public void HintFollowsTheChain()
	{
		Build();
		// The flags build up, since no step clears an earlier one, so each hint is the one
		// expected once every step above it is done. The fireplace hint shows up twice, before the
		// matches and again once the fire is lit.
		Hint(() => { }, "The thermostat is chilling the room.");
		Hint(() => thermo.heatOn = true, "The radiator will make this place cozy and warm...");
		Hint(() => radiator.steamOn = true, "I should investigate the eviction notice.");
		Hint(() => clock.clockSet = true, "The pendulum head is detachable.");
		Hint(() => clock.clockDiskTaken = true, "The disk has strange markings...");
		Hint(() => dvd.dvdSetCorrectly = true, "What could the shapes mean?");
		Hint(() => panels.panelsOpen = true, "I should investigate the fireplace.");
		Hint(() => fr.matchesTaken = true, "Are there any matches in the matchbox?");
		Hint(() => matchbook.matchTaken = true, "Striking the match would be good.");
		Hint(() => matchbook.matchLit = true, "I should try starting a fire.");
		Hint(() => fireplace.fireplaceLit = true, "I should investigate the fireplace.");
		Hint(() => fl.remoteTaken = true, "There's a battery on the mantlepiece.");
		Hint(() => ml.batteryTaken = true, "The remote is missing a battery.");
		Hint(() => remote.batteryInserted = true, "I should take the old cane.");
		Hint(() => radiator.caneTaken = true, "There's a hook embedded in the mantlepiece.");
		Hint(() => mantle.hookTaken = true, "I can attach the hook to the cane.");
		Hint(() => cane.hookAttached = true, "The cane can reach the fan.");
		Hint(() => fan.fanOn = false, "What's inscribed on the fan blades?");
		Hint(() => tv.weatherChannelSet = true, "Apparently, turning the knob changes the temperature!");
		Hint(() => thermo.finalTemperatureSet = true, "What about the button on the thermostat?");
		Hint(() => painting.safeOpened = true, "There's a loose brick near the fireplace.");
		Hint(() => fireplace.brickTaken = true, "A heavy object could shatter the window pane.");
		Hint(() => window.windowBroken = true, "The glass shard has a sharp edge.");
		Hint(() => window.glassTaken = true, "This glass shard could easily cut a bookstrap.");
		Hint(() => ml.bookLocked = false, "There's a slip of paper in the book!");
		Hint(() => ml.templateTaken = true, "It's a template! I can cut some holes.");
		Hint(() => ec.templateAddedToWall = true, "The flammable spray paint in the safe could be my button out of here!");
	}

	[Fact]
	public void ChainTappedWhileAnotherIsPulledCanBePulledAfterIt()
	{
		// Two chains on one manager: tapping the second chain while the first is being pulled sets
		// the wheel direction to -1, and tapping it again after the first chain's
		// PullChainComplete event sets it back to 1.
		Scene.New(2);
		ChainManager manager = Scene.Add<ChainManager>();
		WheelWindowRotate wheel = Scene.Add<WheelWindowRotate>();
		wheel.speedyDirectionTurnyTurnTurn = 1;
		manager.wheelWindow = wheel.gameObject;
		ChainClick a = Scene.Add<ChainClick>(), b = Scene.Add<ChainClick>();
		a.chainStart = manager.gameObject; // the first chain's pull clip ends on the manager
		Scene.Start(manager, wheel, a, b);
		Scene.Tap(a);
		Scene.Tap(b);
		Assert.Equal(-1, wheel.speedyDirectionTurnyTurnTurn);
		Scene.ClipEvent(a.chainStart, "PullChainComplete");
		Scene.Tap(b);
		Assert.Equal(1, wheel.speedyDirectionTurnyTurnTurn);
	}

	// Press on the tile, move the pointer, release.
	static void Drag(GameObject tile, Vector3 to)
	{
		// The world position is converted to screen coordinates with the main camera, and press,
		// move and release each take one frame.
		Input.mousePosition = Camera.main.WorldToScreenPoint(tile.transform.position);
		Input.SetMouseButton(true); Engine.Frame();
		Input.mousePosition = Camera.main.WorldToScreenPoint(to); Engine.Frame();
		Input.SetMouseButton(false); Engine.Frame();
	}

	[Fact]
	public void PuzzleTileDraggedOntoTheBoxSnapsToAFreeSlotOrGoesBack()
	{
		// The slots sit at x -1 and x 1 with y 2; tile b has arrowIndex 1, and a keeps the value
		// it was created with.
		Scene.New(2);
		PuzzleBox box = Scene.Add<PuzzleBox>();
		box.slots = new[] { At(new GameObject("slot0"), -1f, 2f), At(new GameObject("slot1"), 1f, 2f) };
		PuzzleBoxTileClick a = Scene.Add<PuzzleBoxTileClick>("tile0"), b = Scene.Add<PuzzleBoxTileClick>("tile1");
		b.arrowIndex = 1;
		Scene.Start(box, a, b);
		Vector3 aStart = a.transform.position;
		// A release near a free slot snaps the tile onto it; a release over a taken slot, as with
		// a on slot 0, sends the tile back to where it started.
		Drag(b.gameObject, new Vector3(-0.8f, 2.3f, 10f));
		Assert.Equal(box.slots[0].transform.position, b.transform.position);
		Drag(a.gameObject, new Vector3(-1f, 2f, 10f));
		Assert.Equal(aStart, a.transform.position);
		Drag(b.gameObject, new Vector3(1.2f, 1.9f, 10f));
		Assert.Equal(box.slots[1].transform.position, b.transform.position);
		Assert.False(box.puzzleSolved);
		// The puzzle counts as solved only once a is in slot 0 and b is in slot 1.
		Drag(a.gameObject, new Vector3(-1.3f, 2.4f, 10f));
		Assert.Equal(box.slots[0].transform.position, a.transform.position);
		Assert.True(box.puzzleSolved);
	}

	[Fact]
	public void WrongCodesDoNothing()
	{
		Build("remote");
		// DVD: digits need the power, 2045 needs the disk, a wrong code needs nothing.
		dvd.digit1 = 2; dvd.digit2 = 0; dvd.digit3 = 4; dvd.digit4 = 4;
		Scene.Tap(dvd.camTarget);
		Scene.Tap(buttons["4"]);
		Assert.Equal(4, dvd.digit4);
		Scene.Tap(buttons["power"]);
		Scene.Tap(buttons["4"]);
		Assert.False(dvd.dvdSetCorrectly);
		// The disk flag is set directly; the press that follows moves the last digit away from 5,
		// so the code still does not match.
		dvd.clockDiskInserted = true;
		Scene.Tap(buttons["4"]);
		Assert.False(dvd.dvdSetCorrectly);
		// Remote: dead without its battery; channel 17 is no weather.
		Inspect(18);
		Scene.Tap(buttons["7"], 0.5f);
		Assert.Equal("The remote doesn't appear to be working...", Scene.ui.callout);
		Assert.Equal("31", remote.comboString);
		remote.batteryInserted = true;
		Scene.Tap(buttons["7"], 0.5f);
		Scene.gm.CloseInspectObject();
		Assert.False(tv.weatherChannelSet);
		// No heat source is on here, so the wrong channel leaves the base 68.
		Assert.Equal(68, Temp());
		// Clock: levers pulled at other times leave it shut.
		Scene.Tap(clock.camTarget);
		// Pulling the levers one after another without waiting for any hand angle leaves the clock
		// shut.
		Scene.Tap(clock.arm1);
		Scene.Tap(clock.arm2);
		Scene.Tap(clock.arm1);
		Assert.False(clock.clockSet);
	}

	[Fact]
	public void WrongItemsAreReturned()
	{
		// Each of three wrong drops is returned: the cane without its hook, the spray can before
		// the template, and the template before its holes are cut.
		Build("cane", "template", "spraycan");
		Scene.Drop("cane", fan.fanChain);
		Assert.Equal("I can't seem to hook the draw string...", Scene.ui.callout);
		Assert.Equal(5f, fan.fanSpeed);
		Scene.Tap(ec.camTarget);
		Scene.Drop("spraycan", ec.templateHitspot);
		Assert.False(ec.bottomButton.activeSelf);
		Scene.Drop("template", ec.templateHitspot);
		Assert.Equal("I cant do that. Yet...", Scene.ui.callout);
		Assert.False(ec.templateOnWall.activeSelf);
		Assert.Equal(3, Scene.ui.returnCount);
		Inventory("cane", "template", "spraycan");
	}

	[Fact]
	public void TemperatureIsTheSumOfItsSources()
	{
		Build("matchlit", "remote");
		remote.batteryInserted = true;
		Scene.Tap(thermo.camTarget);
		Scene.Tap(thermo.thermoSlider);
		Scene.Tap(radiator.camTarget);
		Scene.Tap(radiator.valve);
		Scene.Drop("matchlit", log);
		// The three sources add up: 68 plus heat 100, steam 120 and fire 200 is 488.
		Assert.Equal(68 + 100 + 120 + 200, Temp());
		Inspect(18);
		Scene.Tap(buttons["7"], 0.5f);
		Scene.Tap(buttons["5"], 0.5f);
		Scene.gm.CloseInspectObject();
		Assert.Equal(488 + 10, Temp());
		Scene.Tap(tv.camTarget);
		Scene.Tap(tv.knob);
		Scene.Tap(tv.knob);
		// Two knob turns replace the weather's +10 with -30.
		Assert.Equal(488 - 30, Temp());
		Scene.Tap(thermo.camTarget);
		Scene.Tap(thermo.thermoSlider);
		// Tapping the slider again takes the heat's 100 back off, and the valve then takes off the
		// steam's 120.
		Assert.Equal(388 - 30, Temp());
		Scene.Tap(radiator.camTarget);
		Scene.Tap(radiator.valve);
		Assert.Equal(268 - 30, Temp());
	}
}
