/*
 * Drives GameManager, FlashUI, camera views and shared item scripts through the Scene, Engine and
 * Input harness, and checks the results a player would see. Each test first calls Scene.New, with
 * an optional level number, then adds components and calls Scene.Start. It then acts through taps,
 * frames, timed runs or direct GameManager calls, and asserts on GameManager's lists and state and
 * on FlashUI's recorded fields. The static gm and ui shortcuts go through Scene on every use. The
 * loading test keeps its own references because a load replaces GameManager.instance.
 * AudioController.played is a log of clip names that Played counts.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// GameManager and the classes every level shares, played as a player would, then the rules they rest on.
public class CoreTests
{
	/// <summary>
	/// Shortcuts resolved through Scene at each use rather than stored in a field.
	/// </summary>
	static GameManager gm { get { return Scene.gm; } }
	static FlashUI ui { get { return Scene.ui; } }
	/// <summary>
	/// Counts the entries in the play log equal to id, so a clip started twice gives 2.
	/// </summary>
	static int Played(string id) { return AudioController.played.FindAll(p => p == id).Count; }

	/// <summary>
	/// Views added with root false are reached only from a parent view. In the first test the
	/// drawer, made with false, is left out of rootHotSpotList while the root bed view's camTarget
	/// is in it.
	/// </summary>
	static CamManager View(string name, bool root = true)
	{
		CamManager v = Scene.Add<CamManager>(name);
		v.isRootCam = root;
		return v;
	}

	// A hint manager's room references, each an inactive room script (only their flags are read).
	static T WithRooms<T>(T c) where T : Component
	{
		// Fills every public instance field of T, using the field's declared type for
		// AddComponent, so it relies on each such field being typed as a component.
		foreach (FieldInfo f in typeof(T).GetFields())
		{
			GameObject g = Scene.Make(f.Name);
			// Unity does not wake components on an inactive object, so deactivating before
			// AddComponent keeps the room script's Awake and Start from running.
			g.SetActive(false);
			f.SetValue(c, g.AddComponent(f.FieldType));
		}
		return c;
	}

	// Room 1's pillow view entered, the coin (PickUpCoin) under it.
	static PickUpCoin CoinUnderPillow()
	{
		Scene.New(1);
		Room1Pillow bed = Scene.Add<Room1Pillow>("_Cam_Pillow");
		bed.isRootCam = true;
		PickUpCoin coin = Scene.Add<PickUpCoin>("Coin");
		bed.coin = coin.gameObject;
		Scene.Start(bed, coin);
		// Tapping the pillow view's camTarget enters that view, so the caller's next tap can reach
		// the coin.
		Scene.Tap(bed.camTarget);
		return coin;
	}

	[Fact]
	public void TheGameStartsItsAmbienceCollectsHotspotsAndItemsAndLocksTheInterface()
	{
		Scene.New();
		// Set before the objects wake, because the frame below must start this loop exactly once.
		gm.ambientLoopName = "HospitalAmbience";
		CamManager bed = Scene.Wire(View("_Cam_Bed")), drawer = Scene.Wire(View("_Cam_Drawer", false));
		InspectItemManager chart = Scene.Add<InspectItemManager>("Chart");
		// All four are activated together so that one frame runs their startup in a single pass.
		foreach (Component c in new Component[] { bed, drawer, chart, gm }) c.gameObject.SetActive(true);
		Engine.Frame();
		Assert.Same(gm, GameManager.instance);
		GameObject again = new GameObject("GameManager"); // a second one wakes, as in a scene loaded again
		again.AddComponent<GameManager>();
		// Unity's bool conversion of a destroyed object is false. This checks that the duplicate
		// removed itself and left instance pointing at the first manager.
		Assert.False(again);
		Assert.Same(gm, GameManager.instance);
		Assert.Equal(1, Played("HospitalAmbience"));
		Assert.Equal(new List<GameObject> { bed.camTarget }, gm.rootHotSpotList);
		Assert.Equal(new List<GameObject> { chart.gameObject }, gm.inspectableItemList);
		// The game starts in the menu state with the main camera's drag recognizer off.
		Assert.Equal("menu", gm.gameState);
		Assert.False(gm.mainCam.GetComponent<DragRecognizer>().enabled);
		// In the menu state a tap on a root hotspot enters nothing.
		Scene.Tap(bed.camTarget);
		Assert.Empty(gm.camManagersList);
	}

	[Fact]
	public void TheMenuShowsTheSavedProgressWrittenOnceAndKeptAfterARestart()
	{
		Scene.New();
		Scene.Start();
		// Reading progress from empty preferences gives level 1 a value of 1 and the rest 0. It
		// also stores level99 as 0, so the later default of -1 is not returned.
		gm.InitializeProgressData();
		Assert.Equal(new[] { 1, 0, 0, 0, 0, 0, 0, 0, 0 }, ui.progress);
		Assert.False(ui.completedGraphic);
		Assert.False(ui.gameUnlocked);
		Assert.Equal(0, PlayerPrefs.GetInt("level99", -1));
		for (int k = 0; k < 6; k++) gm.WriteLevelData(k, 2); // all six levels finished, the game bought
		// Key 99 holds the purchase flag and is kept apart from the level keys 0 to 5.
		gm.WriteLevelData(99, 1);
		Scene.New(0, true);
		Scene.Start();
		gm.InitializeProgressData();
		// Six 2s and then three 0s: only the first six of the nine slots come from levels 0 to 5.
		// With all six at 2, completedGraphic is shown and the purchase flag sets gameUnlocked.
		Assert.Equal(new[] { 2, 2, 2, 2, 2, 2, 0, 0, 0 }, ui.progress);
		Assert.True(ui.completedGraphic);
		Assert.True(ui.gameUnlocked);
	}

	[Fact]
	public void LoadingALevelOpensItsSceneAndFinishesLoading()
	{
		Scene.New();
		Scene.Start();
		// Kept to check that the same GameInitializer survives both loads while GameManager is
		// replaced.
		GameInitializer boot = GameInitializer.instance;
		FlashUI hud = ui;
		// The loader places the named scene and hands the existing HUD to the new main camera, so
		// the assertions on hud still see its changes.
		Application.sceneLoader = name => { Program.PlaceScene(name); Camera.main.GetComponent<MyCamera>().flashUI = hud; }; // the HUD movie stays over the loads
		gm.InitializeProgressData();
		hud.DisplayLoadingIndicator();
		// Level 1 opens the scene numbered 6 and sets levelNumLoaded to 6, and level 2 below gives
		// 4, so the level argument and the scene number differ.
		gm.LoadLevel(1);
		Assert.Equal("Hellevator 6", Application.loadedLevelName);
		Assert.Same(boot, GameInitializer.instance);
		Assert.Equal(6, boot.levelNumLoaded);
		Assert.NotSame(gm, GameManager.instance);
		// After the first load the loading indicator is hidden and the tutorial is shown and
		// running on the new GameManager.
		Assert.False(hud.loadingShown);
		Assert.True(hud.tutorialShown);
		Assert.True(GameManager.instance.tutorialRunning);
		hud.DisplayLoadingIndicator();
		GameManager.instance.LoadLevel(2);
		Assert.Equal("Hellevator 4", Application.loadedLevelName);
		Assert.Equal(4, boot.levelNumLoaded);
		Assert.False(hud.loadingShown);
		// The second level hides the tutorial objects and does not run the tutorial.
		Assert.True(hud.tutorialStuffHidden);
		Assert.False(GameManager.instance.tutorialRunning);
	}

	[Fact]
	public void TheTutorialGatesItsStepsAndFinishesAfterTheLast()
	{
		Scene.New(6);
		// level0 set to 1 lets the tutorial run on load; the rules test below sets 2 to leave it
		// out.
		PlayerPrefs.SetInt("level0", 1);
		GameObject stuff = new GameObject("TutorialStuff");
		CamManager monitor = View("_Cam_Monitor"), pillow = View("_Cam_Pillow");
		InspectItemManager chart = Scene.Add<InspectItemManager>("Chart");
		// Item 80 starts at yaw -150. Its tutorial step advances only after the inspect camera's
		// yaw is brought to -5 further down.
		chart.itemIndex = 80;
		chart.startYaw = -150;
		Scene.Start(monitor, pillow, chart);
		gm.SendMessage("OnLevelWasLoaded", 2); // as the engine sends it once the tutorial level (build index 2) is in
		Assert.True(ui.tutorialShown);
		Scene.Tap(monitor.camTarget); // step 0 lets nothing through until the player looks right
		Assert.Empty(gm.camManagersList);
		gm.mainCam.GetComponent<TBOrbit>().yaw = 150; // the player's drag to the right
		Engine.Frame();
		// The drag to yaw 150 moves the signpost from step 0 to 1 within one frame.
		Assert.Equal(1, ui.tutorialSignpost);
		// At step 1 the pillow view is refused and only the monitor view is accepted.
		Scene.Tap(pillow.camTarget);
		Assert.Empty(gm.camManagersList);
		Scene.Tap(monitor.camTarget);
		Assert.Equal(new List<CamManager> { monitor }, gm.camManagersList);
		gm.tutorialIndex = 7; // steps 2-6 are the level's own scripts' (missing for this level)
		gm.InspectObject(80);
		// Inspecting item 80 shows signpost 8, and one more frame without turning leaves it at 8.
		Assert.Equal(8, ui.tutorialSignpost);
		Engine.Frame();
		Assert.Equal(8, ui.tutorialSignpost);
		gm.inspectCam.GetComponent<TBOrbit>().yaw = -5; // the player turns the item round
		Engine.Frame();
		Assert.Equal(9, ui.tutorialSignpost);
		gm.CloseInspectObject();
		// Closing the inspection moves the signpost to 10.
		Assert.Equal(10, ui.tutorialSignpost);
		gm.RewindCam();
		// One second lets the flight back finish before the list is checked.
		Engine.Run(1f);
		Assert.Empty(gm.camManagersList);
		gm.tutorialIndex = 16;
		gm.TutorialAction(); // the last step, as a level script calls it
		// The last step shows signpost 17. The tutorial is still on screen after 3.4 seconds and
		// gone by 3.6, when tutorialRunning clears and TutorialStuff is deactivated.
		Assert.Equal(17, ui.tutorialSignpost);
		Engine.Run(3.4f);
		Assert.True(ui.tutorialShown);
		Engine.Run(0.2f);
		Assert.False(ui.tutorialShown);
		Assert.False(gm.tutorialRunning);
		Assert.False(stuff.activeSelf);
	}

	[Fact]
	public void TappingHotspotsMovesBetweenViewsAndBackGoesHome()
	{
		Scene.New(1);
		Room1Pillow bed = Scene.Add<Room1Pillow>("_Cam_Bed");
		bed.isRootCam = true;
		CamManager bolt = View("_Cam_Bolt", false);
		bolt.parentCam = bed;
		Scene.Start(bed, bolt);
		// With 0.1f the bolt tap below comes before the move into the bed view has finished.
		Scene.Tap(bed.camTarget, 0.1f);
		Scene.Tap(bolt.camTarget); // while the camera still flies the interface is locked
		Assert.Equal(new List<CamManager> { bed }, gm.camManagersList);
		// Entering a view enables its own hotspots, such as the pillow, and disables the camTarget
		// used to enter it. Entering the child view disables the parent's hotspots in turn.
		Assert.True(bed.pillow.collider.enabled);
		Assert.False(bed.camTarget.collider.enabled);
		Scene.Tap(bolt.camTarget);
		Assert.Equal(new List<CamManager> { bed, bolt }, gm.camManagersList);
		Assert.False(bed.pillow.collider.enabled);
		// Going back from a child takes time: after one second the list is back to bed and the
		// pillow hotspot is enabled again.
		gm.RewindCam();
		Engine.Run(1f);
		Assert.Equal(new List<CamManager> { bed }, gm.camManagersList);
		Assert.True(bed.pillow.collider.enabled);
		// Going back from the last root view empties the list at once and re-enables the root
		// camTarget. It also plays the main camera's animation and keeps input off until a second
		// later.
		gm.RewindCam();
		Assert.Empty(gm.camManagersList);
		Assert.False(bed.pillow.collider.enabled);
		Assert.True(bed.camTarget.collider.enabled);
		Assert.True(Camera.main.animation.isPlaying);
		Assert.False(gm.inputEnabled);
		Engine.Run(1f);
		Assert.True(gm.inputEnabled);
	}

	[Fact]
	public void PinchingIntoAPinchTargetEntersItsView()
	{
		Scene.New();
		CamManager bed = View("_Cam_Bed");
		Scene.Start(bed);
		bed.camTarget.transform.position = new Vector3(0, 0, 4); // mid-screen, nearest to the camera
		TBOrbit orbit = gm.mainCam.GetComponent<TBOrbit>();
		// A pinch of 20 toward a camTarget is ignored while its CamTargetClick is not flagged
		// isPinchZoomTarget. Once the flag is set, the same pinch enters the view within a second.
		orbit.Pinch(20);
		Engine.Run(1f);
		Assert.Empty(gm.camManagersList); // not a pinch target
		bed.camTarget.GetComponent<CamTargetClick>().isPinchZoomTarget = true;
		orbit.Pinch(20);
		Engine.Run(1f);
		Assert.Equal(new List<CamManager> { bed }, gm.camManagersList);
	}

	[Fact]
	public void InspectingShowsTheItemAloneEndsTheOneBeforeAndClosingReturns()
	{
		Scene.New(2);
		Room2Television tv = Scene.Add<Room2Television>();
		tv.room2Thermostat = Scene.Add<Room2Thermostat>();
		// The spinner and number lists share one empty list. Only the ten channel textures matter
		// for the tuning checked below.
		tv.spinnerList = tv.numObjectList = new List<GameObject>();
		tv.spinnerVelocityList = new List<float>();
		tv.channelNumberList = new List<Texture>();
		for (int i = 0; i < 10; i++) tv.channelNumberList.Add(new Texture());
		Room2InspectRemote remote = Scene.Add<Room2InspectRemote>();
		remote.itemIndex = 18;
		RemoteButtonPress button = Scene.Add<RemoteButtonPress>("RemoteButton7");
		button.remoteFunction = "7";
		button.transform.parent = remote.transform;
		// One unit along -z from the remote, so the tap through the inspect camera lands on the
		// button.
		button.transform.position = remote.transform.position - new Vector3(0, 0, 1);
		Room2InspectBattery battery = Scene.Add<Room2InspectBattery>();
		battery.itemIndex = 17;
		Scene.Start(tv, remote, button, battery);
		// Inspecting 17 switches to the inspect state and camera, hides the other inspectable (the
		// remote) and orbits the battery.
		gm.InspectObject(17);
		Assert.Equal("inspect", gm.gameState);
		Assert.False(gm.mainCam.enabled);
		Assert.True(gm.inspectCam.enabled);
		Assert.False(remote.gameObject.activeSelf);
		Assert.Same(battery.transform, gm.inspectCam.GetComponent<TBOrbit>().target);
		gm.InspectObject(18); // the new item is only started, not ended
		Assert.True(remote.gameObject.activeSelf);
		Assert.False(battery.gameObject.activeSelf);
		// Starting the remote alone leaves the TV's first digit untextured.
		Assert.Null(tv.chanNum1.renderer.material.mainTexture);
		Scene.Tap(button); // through the inspect camera
		Assert.Equal("The remote doesn't appear to be working...", ui.callout);
		gm.InspectObject(17); // the remote, inspected before, is ended: it tunes the TV to its channel
		// The first digit shows texture 3 and the second texture 1 of the ten.
		Assert.Same(tv.channelNumberList[3], tv.chanNum1.renderer.material.mainTexture);
		Assert.Same(tv.channelNumberList[1], tv.chanNum2.renderer.material.mainTexture);
		// Closing restores the game state, the main camera and input.
		gm.CloseInspectObject();
		Assert.Equal("game", gm.gameState);
		Assert.True(gm.mainCam.enabled);
		Assert.False(gm.inspectCam.enabled);
		Assert.True(gm.inputEnabled);
	}

	[Fact]
	public void TappingAnItemPicksItUp()
	{
		// The coin lands in the inventory, is deactivated, and marks coinTaken on the pillow
		// script that it links back to.
		PickUpCoin coin = CoinUnderPillow();
		Scene.Tap(coin);
		Assert.Equal(new List<string> { "coin" }, ui.inventory);
		Assert.False(coin.gameObject.activeSelf);
		Assert.True(coin.room1Pillow.coinTaken);
	}

	[Fact]
	public void TappingAnObjectShowsItsNarration()
	{
		Scene.New(4);
		CoffeCupCallout cup = Scene.Add<CoffeCupCallout>("CoffeeCup");
		Scene.Start(cup);
		Scene.Tap(cup);
		Assert.Equal("A lone coffee cup sits upon the table.", ui.callout);
	}

	[Fact]
	public void AHintComesFromTheLoadedLevelAndTheWalkthroughOpensItsVideo()
	{
		// Level 5 is loaded, so of the two hint managers only the level-5 one answers.
		Scene.New(5);
		Room5HintManager office = WithRooms(Scene.Add<Room5HintManager>());
		Room6HintManager hospital = WithRooms(Scene.Add<Room6HintManager>());
		Scene.Start(office, hospital);
		// The hint follows room state: before the keycard is taken it points at the desk, and
		// after that at the elevator control.
		gm.ShowHintCallout();
		Assert.Equal("I should search my desk.", ui.callout);
		office.room5Briefcase.keyCardTaken = true;
		gm.ShowHintCallout();
		Assert.Equal("The keycard unlocks the elevator control.", ui.callout);
		// ShowHint opens the walkthrough address kept for the loaded level.
		gm.ShowHint();
		Assert.Equal("https://www.youtube.com/watch?v=7siTh8vhUrM", Application.lastOpenedURL);
		GameInitializer.instance.levelNumLoaded = 0; // no level: no hint, an empty address
		ui.callout = null;
		gm.ShowHintCallout();
		gm.ShowHint();
		// With no level loaded the callout stays null.
		Assert.Null(ui.callout);
		Assert.Equal("", Application.lastOpenedURL);
	}

	[Fact]
	public void BuyingTheGameUnlocksItOnlyWhenThePurchaseSucceeds()
	{
		Scene.New();
		Scene.Start();
		gm.InitializeProgressData();
		gm.PurchaseGame(); // no store here: the purchase fails
		Assert.False(gm.IsGameUnlocked());
		Assert.False(ui.gameUnlocked);
		// Once the store stub reports success, both GameManager and the HUD show the unlock, and
		// the first level's progress stays at 1.
		Unibiller.purchaseSucceeds = true;
		gm.PurchaseGame();
		Assert.True(gm.IsGameUnlocked());
		Assert.True(ui.gameUnlocked);
		Assert.Equal(1, ui.progress[0]);
	}

	[Fact]
	public void RatingTheGameAsksForARating()
	{
		Scene.New();
		Scene.Start();
		// Read first rather than assumed to be zero, because the prompt count lives on a shared
		// Instance.
		int asked = UniRate.Instance.promptCount;
		gm.RateApplication();
		Assert.Equal(asked + 1, UniRate.Instance.promptCount);
	}

	[Fact]
	public void AmbientSoundsPlayOnlyWhilePlaying()
	{
		Scene.New();
		Scene.Start();
		// About two seconds into play the room ambience has played once, and it plays again within
		// the next 6.5 seconds. In the menu state ten seconds add no plays.
		Engine.Run(2.1f);
		Assert.Equal(1, Played("RoomAmbience"));
		Engine.Run(6.5f);
		Assert.True(Played("RoomAmbience") >= 2);
		gm.SetState("menu");
		int before = Played("RoomAmbience");
		Engine.Run(10f);
		Assert.Equal(before, Played("RoomAmbience"));
		// PlayGameSoundLoops starts the level and earthquake loops when called.
		gm.PlayGameSoundLoops();
		Assert.Contains("Level1", AudioController.played);
		Assert.Contains("Earthquake", AudioController.played);
	}

	[Fact]
	public void PausingStopsTheClockAndAHiddenCameraComesBack()
	{
		Scene.New();
		InspectItemManager chart = Scene.Add<InspectItemManager>("Chart");
		chart.itemIndex = 7;
		Scene.Start(chart);
		// At time scale 0, ten seconds pass with no ambience. Back at 1, 2.1 seconds give the
		// first play, as in the ambience test above.
		gm.SetTimeScale(0);
		Engine.Run(10f);
		Assert.Equal(0, Played("RoomAmbience"));
		gm.SetTimeScale(1);
		Engine.Run(2.1f);
		Assert.Equal(1, Played("RoomAmbience"));
		// Hiding the main camera leaves Camera.main null, and showing it brings back the same
		// camera.
		gm.HideMainCam();
		Assert.Null(Camera.main);
		gm.ShowMainCam();
		Assert.Same(gm.mainCam, Camera.main);
		gm.InspectObject(7); // while inspecting it is the inspect camera that hides
		gm.HideMainCam();
		Assert.False(gm.inspectCam.enabled);
		gm.ShowMainCam();
		Assert.True(gm.inspectCam.enabled);
		Assert.Equal("inspect", gm.gameState);
	}

	// Rules

	[Fact]
	public void TheTutorialIsLeftOutOnceDoneRefusesOffStepMovesAndCanBeSkipped()
	{
		Scene.New(6);
		// level0 saved as 2 marks the tutorial done: the load leaves it off and hides
		// TutorialStuff.
		PlayerPrefs.SetInt("level0", 2);
		GameObject stuff = new GameObject("TutorialStuff");
		CamManager pillow = View("_Cam_Pillow");
		InspectItemManager chart = Scene.Add<InspectItemManager>("Chart");
		chart.itemIndex = 80;
		Scene.Start(pillow, chart);
		gm.SendMessage("OnLevelWasLoaded", 2);
		Assert.False(gm.tutorialRunning);
		Assert.True(ui.tutorialStuffHidden);
		Assert.False(stuff.activeSelf);
		// Reactivated and set back to 1, so the second load runs the tutorial again.
		stuff.SetActive(true);
		PlayerPrefs.SetInt("level0", 1);
		gm.SendMessage("OnLevelWasLoaded", 2);
		// At step 5 the pillow tap is accepted, but going back and inspecting item 80 are both
		// refused, so the list keeps pillow and the state stays game.
		gm.tutorialIndex = 5;
		Scene.Tap(pillow.camTarget);
		gm.RewindCam();
		gm.InspectObject(80);
		Assert.Equal(new List<CamManager> { pillow }, gm.camManagersList);
		Assert.Equal("game", gm.gameState);
		gm.EndTutorial(); // skip
		Assert.False(gm.tutorialRunning);
		Assert.False(stuff.activeSelf);
		// With the tutorial over, going back works again.
		gm.RewindCam();
		Assert.Empty(gm.camManagersList);
	}

	[Fact]
	public void GoingBackIsRefusedAtHomeWhileMovingLockedOrOutOfPlay()
	{
		Scene.New();
		CamManager bed = View("_Cam_Bed"), drawer = View("_Cam_Drawer", false);
		drawer.parentCam = bed;
		Scene.Start(bed, drawer);
		// At home there is no view to go back from, so the call changes nothing.
		gm.RewindCam();
		Assert.Empty(gm.camManagersList);
		Scene.Tap(bed.camTarget);
		Scene.Tap(drawer.camTarget);
		gm.RewindCam();
		gm.RewindCam(); // still flying back
		// Only the first call took effect, so bed is still open.
		Assert.Equal(new List<CamManager> { bed }, gm.camManagersList);
		Engine.Run(1f);
		gm.camLock = true; // a level ending runs
		gm.RewindCam();
		gm.camLock = false;
		// In the menu state going back is refused as well, so bed is still open at the end.
		gm.SetState("menu");
		gm.RewindCam();
		Assert.Equal(new List<CamManager> { bed }, gm.camManagersList);
	}

	// A tap on the target while the HUD hides the camera it would be cast from, then the camera shown again
	static void TapWhileHidden(GameObject target)
	{
		// The pointer is placed first, then the button is pressed and released around one frame
		// while the camera is hidden.
		Scene.Point(target);
		gm.HideMainCam();
		Input.SetMouseButton(true);
		Engine.Frame();
		Input.SetMouseButton(false);
		gm.ShowMainCam();
	}

	[Fact]
	public void ATapWithItsCameraHiddenDoesNothingAndPlayGoesOnWhenItIsShown()
	{
		Scene.New(4);
		CamManager table = View("_Cam_Table");
		InspectItemManager chart = Scene.Add<InspectItemManager>("Chart");
		chart.itemIndex = 7;
		CoffeCupCallout cup = Scene.Add<CoffeCupCallout>("CoffeeCup");
		Scene.Start(table, chart, cup);
		TapWhileHidden(table.camTarget); // no main camera
		// The tap made while hidden entered nothing; the same tap after showing enters the table
		// view.
		Assert.Empty(gm.camManagersList);
		Scene.Tap(table.camTarget);
		Assert.Equal(new List<CamManager> { table }, gm.camManagersList);
		gm.InspectObject(7);
		// One unit along -z from the inspected chart, so the inspect camera's tap reaches the cup.
		cup.transform.position = chart.transform.position - new Vector3(0, 0, 1);
		TapWhileHidden(cup.gameObject); // the inspect camera disabled
		// No narration while the inspect camera is disabled; once it is shown, a normal tap gives
		// it.
		Assert.Null(ui.callout);
		Scene.Tap(cup);
		Assert.Equal("A lone coffee cup sits upon the table.", ui.callout);
	}

	[Fact]
	public void APickUpIsRefusedWhenTheInventoryIsFull()
	{
		PickUpCoin coin = CoinUnderPillow();
		// Fills every slot with placeholder names. The coin tap is then refused, leaving the
		// inventory at slotCount, the coin active and coinTaken false.
		for (int i = 0; i < ui.slotCount; i++) ui.GetItem("item" + i);
		Scene.Tap(coin);
		Assert.DoesNotContain("coin", ui.inventory);
		Assert.Equal(ui.slotCount, ui.inventory.Count);
		Assert.True(coin.gameObject.activeSelf);
		Assert.False(coin.room1Pillow.coinTaken);
	}
}
