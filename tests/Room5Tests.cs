/*
 * Plays the office level's puzzle chain through a built scene: the constructor creates the views
 * and inspect models, puts click scripts on their child objects and starts everything. Each test
 * then taps, drops items and fires animation clip events as a player would. Most tests begin
 * mid-chain by setting the earlier puzzles' flags or inventory by hand, so one step is checked at
 * a time. State is shared through Scene.ui (inventory, callout, return count) and Scene.gm (view
 * stack, game state), which the asserts read after each action. The last tests cover the hint
 * order and wrong codes, numbers and items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Room 5, the office ("Hellevator 5"): the puzzle chain, played by taps, drops and clip events.
public class Room5Tests
{
	/// <summary>
	/// Views, inspect models and puzzle scripts, each created once by the constructor; the tests
	/// read their flags and child objects directly.
	/// </summary>
	Room5DeskCenterDrawer dcd; Room5DeskRight dr; Room5InspectComputerMouse mouse; Room5Floorboard fb; Room5Balance bal;
	Room5WaterCooler wc; Room5DeskDrawers dd; Room5FaxMachine fax; Room5FaxKeypad kp; Room5TopBox tb; Room5FileCabinetTop fct;
	Room5PencilHolder ph; Room5FileCabinet fc; Room5FileCabinetKeyhole kh; Room5Disk dk; Room5InspectComputerDisk idisk;
	Room5ComputerScreen cs; Room5SafeLock sl; Room5SafeInterior si; Room5Briefcase bc; Room5ElevatorControls ec; Room5Ending end;
	/// <summary>
	/// The fax paper tray, a bare tagged object with no script, used as the drop target for the
	/// office paper.
	/// </summary>
	GameObject tray;
	/// <summary>
	/// Every component made through Add or On, kept so the constructor can wire the views and then
	/// start all of them together.
	/// </summary>
	readonly List<Component> all = new List<Component>();
	/// <summary>
	/// Shortcuts to the shared UI and its inventory list; asserts compare the list with item names
	/// in pickup order.
	/// </summary>
	static FlashUI ui { get { return Scene.ui; } }
	static List<string> inv { get { return Scene.ui.inventory; } }

	/// <summary>
	/// Creates a component through Scene and records it in all; the views and inspect models are
	/// made here.
	/// </summary>
	T Add<T>() where T : Component { T c = Scene.Add<T>(); all.Add(c); return c; }
	/// <summary>
	/// Puts a click script on an existing child object and records it in all, so Scene.Start starts
	/// it too.
	/// </summary>
	T On<T>(GameObject g) where T : Component { T c = g.AddComponent<T>(); all.Add(c); return c; }
	/// <summary>
	/// Makes n fresh objects named name plus index: Objs("Pen", 4) gives Pen0 to Pen3 in list
	/// order.
	/// </summary>
	static List<GameObject> Objs(string name, int n) { return Enumerable.Range(0, n).Select(i => Scene.Make(name + i)).ToList(); }

	// The office as its scene holds it: the views, the inspect models, and each click script on the object that is tapped.
	public Room5Tests()
	{
		Scene.New(5);
		dcd = Add<Room5DeskCenterDrawer>(); dr = Add<Room5DeskRight>(); fb = Add<Room5Floorboard>(); bal = Add<Room5Balance>();
		wc = Add<Room5WaterCooler>(); dd = Add<Room5DeskDrawers>(); fax = Add<Room5FaxMachine>(); kp = Add<Room5FaxKeypad>();
		tb = Add<Room5TopBox>(); fct = Add<Room5FileCabinetTop>(); ph = Add<Room5PencilHolder>(); fc = Add<Room5FileCabinet>();
		kh = Add<Room5FileCabinetKeyhole>(); dk = Add<Room5Disk>(); cs = Add<Room5ComputerScreen>(); sl = Add<Room5SafeLock>();
		si = Add<Room5SafeInterior>(); bc = Add<Room5Briefcase>(); ec = Add<Room5ElevatorControls>(); end = Add<Room5Ending>();
		Room5HiddenRoom hidden = Add<Room5HiddenRoom>();
		Add<Room5HintManager>();
		// These item indices are what Scene.gm.InspectObject takes; the mouse ball's 70 is what
		// ui.inspectHighlight reads after the ball is taken from the mouse.
		mouse = Add<Room5InspectComputerMouse>(); mouse.itemIndex = 71;
		Add<Room5InspectMouseBall>().itemIndex = 70;
		idisk = Add<Room5InspectComputerDisk>(); idisk.itemIndex = 72;
		// The desk view's leftover pen list is the same pens as the holder's.
		dr.penList = ph.penList = Objs("Pen", 4);
		// Three digits of seven segment objects each; Segments taps by index into these lists, 0
		// to 6.
		cs.digit1List = Objs("DigitA", 7); cs.digit2List = Objs("DigitB", 7); cs.digit3List = Objs("DigitC", 7);
		// Three briefcase dials and ten keypad keys; the keys get their numbers below, where list
		// index i becomes key (i + 1) % 10.
		bc.cylinderList = Objs("Dial", 3); kp.phoneButtonList = Objs("Key", 10);
		// Four screen textures: the tests expect index 1 once the toner is in, 2 once the paper is
		// in and 3 once the fax is sent.
		fax.displayTextureArray = Enumerable.Range(0, 4).Select(i => new Texture2D()).ToList();
		// Inspector values the source lacks: strings serialize as "", the cooler combination is made up.
		kp.comboString = wc.comboString = ""; wc.targetCombo = "1221121";
		// ToArray takes a snapshot before any click script exists, so only the views and models
		// added so far are wired; the click scripts added below are only started.
		foreach (Component c in all.ToArray()) Scene.Wire(c);
		// Joins a scene would make: the keyhole and keypad are views inside the cabinet and fax views; the bookcase uncovers two.
		kh.parentCam = fc; kp.parentCam = fax; fc.keyholeCamTarget = kh.camTarget;
		// The balance's two reveal targets; after the scales are solved, the fax view can be
		// entered in BothBallsOnTheScalesOpenTheBookcase.
		bal.faxMachineTarget = fax.camTarget; bal.hiddenRoomTarget = hidden.camTarget;

		On<OpenDeskCenterDrawer>(dcd.drawer); On<PickUpLetterOpener>(dcd.letterOpener); On<PickUpComputerMouse>(dr.flipMouse);
		On<ClickMouseBallCover>(mouse.mouseCover).tag = "MouseCover"; On<TakeMouseBall>(mouse.mouseBall);
		On<RemoveBoxTop>(fb.boxLidTarget); On<SlidePaperBox>(fb.boxBaseTarget); On<PickUpFloorboardBall>(fb.brassBall);
		On<ClickFloorBoard>(fb.floorboard).tag = "Floorboard";
		bal.basketLeft.tag = "BalanceBasket"; On<BalanceAnimationCallbacks>(bal.balanceAnimObject); On<ClickLawBooks>(bal.booksHitTarget);
		// The paddles report 1 and 2, the same digits targetCombo uses, so the cooler test plays
		// the combination straight from the string.
		On<ClickCoolerHandle>(wc.leftPaddle).switchNum = 1; On<ClickCoolerHandle>(wc.rightPaddle).switchNum = 2;
		On<ClickDeskSideDrawer>(dd.bottomDrawer).drawerNum = 2; On<PickUpTonerCart>(dd.tonerCart);
		On<OpenTonerDrawer>(fax.tonerDoor).tag = "TonerDrawer"; On<PressFaxButton>(fax.faxButton); On<FaxWarningCallout>(fax.faxScreen);
		tray = Scene.Make("FaxPaperTray"); tray.tag = "FaxPaper";
		// Key index i gets button number (i + 1) % 10: index 0 is key 1, index 8 is key 9 and
		// index 9 is key 0, as on a phone pad; Dial inverts this.
		for (int i = 0; i < 10; i++) On<ClickFaxButton>(kp.phoneButtonList[i]).buttonNum = (i + 1) % 10;
		On<PickupPencil1>(tb.pencil); On<ClickSlideBoxTop>(tb.boxTop); On<ClickBoxFiles>(tb.calloutHitTarget); On<PickUpPencil2>(fct.pencil);
		ph.pencilHitTarget.tag = "PencilHolder"; On<PickUpPaperclip>(ph.paperClip);
		// Every pen gets the same hold duration of 3.
		foreach (GameObject p in ph.penList) On<PenPuzzleClickPen>(p).holdDuration = 3f;
		On<OpenFilingCabinet>(fc.drawerHitTarget); On<CabWiggleAnimEvents>(fc.drawer); On<ClickFolderCover>(fc.folderCover);
		On<TakeFilingCabinetPaper>(fc.paper);
		On<ClickFileCabinetKeyhole>(kh.keyholeTarget).tag = "FileCabinetKeyhole"; On<FileCabinetLockEvents>(kh.lockPick);
		On<ClickComputerDisk>(dk.disk).tag = "ComputerDisk"; On<ClickDiskButton>(dk.ejectButton);
		On<ClickDiskDoor>(idisk.diskDoor); On<ClickCenterDisk>(idisk.diskHitTarget);
		// All 21 segment objects share one click script type.
		foreach (GameObject d in cs.digit1List.Concat(cs.digit2List).Concat(cs.digit3List)) On<ClickComputerDigit>(d);
		On<ClickMailIcon>(cs.mailIconTarget); On<ClickInternetIcon>(cs.internetIconTarget); On<ClickCloseDialog>(cs.closeDialogTarget);
		On<ClickEmbezzle>(cs.embezzleTarget); On<ClickOK>(cs.okayTarget);
		On<ClickSmallSafeDoor>(sl.smallDoor); On<ClickSafePuzzleUnit>(sl.puzzleUnit); On<OfficeSafeHandle>(sl.safeHandle);
		On<PickUpGoldBar>(si.goldBar);
		foreach (GameObject d in bc.cylinderList) On<ClickBriefcaseDial>(d);
		On<PickUpKeyCard>(bc.keyCard);
		ec.keySlideTarget.tag = "KeySlide"; On<ClickOfficeElevatorButton>(ec.button);
		// Starts the views and every click script together, after all the links above are set.
		Scene.Start(all.ToArray());
	}

	/// <summary>
	/// A view is entered by tapping its camTarget object, as the player does from another view.
	/// </summary>
	static void Enter(CamManager view) { Scene.Tap(view.camTarget); }
	/// <summary>
	/// The texture an object currently shows, compared by reference with the expected screen
	/// texture.
	/// </summary>
	static Texture Tex(GameObject g) { return g.renderer.material.mainTexture; }
	static void Segments(List<GameObject> digit, params int[] off) { foreach (int i in off) Scene.Tap(digit[i], 0.1f); }
	/// <summary>
	/// Maps a key number to its list index, inverting the constructor's numbering: key 4 gives (4 +
	/// 9) % 10 = 3, whose button number is (3 + 1) % 10 = 4; key 0 gives index 9.
	/// </summary>
	void Dial(params int[] keys) { foreach (int k in keys) Scene.Tap(kp.phoneButtonList[(k + 9) % 10], 0.3f); }
	/// <summary>
	/// Taps dial d clicks[d] times for the first three entries; taps add up across calls, so
	/// Turn(6, 8, 4) and then Turn(0, 0, 1) leaves the dials at 6, 8, 5.
	/// </summary>
	void Turn(params int[] clicks) { for (int d = 0; d < 3; d++) for (int i = 0; i < clicks[d]; i++) Scene.Tap(bc.cylinderList[d], 0.3f); }
	// The bookcase open, the toner and the paper in: the fax is reachable and loaded.
	void FaxReady() { fax.camTarget.SetActive(true); fax.tonerCartAdded = fax.paperAdded = true; }

	[Fact]
	public void LetterOpenerFromTheCenterDrawer()
	{
		Enter(dcd);
		Scene.Tap(dcd.drawer);
		Scene.Tap(dcd.letterOpener);
		// Taking the opener hides it and sets both the drawer and the pickup flags.
		Assert.True(dcd.drawerOpen && dcd.letterOpenerTaken && !dcd.letterOpener.activeSelf);
		Assert.Equal(new[] { "letteropener" }, inv);
	}

	[Fact]
	public void MouseFromTheDeskGivesItsBall()
	{
		Enter(dr);
		Scene.Tap(dr.flipMouse);
		Assert.Equal(new[] { "computermouse" }, inv);
		Assert.True(dr.mouseTaken && !dr.flipMouse.activeSelf);
		ui.GetItem("letteropener");                          // from the center drawer
		Scene.gm.InspectObject(mouse.itemIndex);             // the HUD: the mouse tapped in the inventory
		Scene.Tap(mouse.mouseCover);
		// The stuck-cover callout is checked only after the cover's clip reports
		// AnimationComplete.
		Scene.ClipEvent(mouse.mouseCover, "AnimationComplete");
		Assert.Equal("The cover on the back is stuck.", ui.callout);
		// The opener pops the cover but comes back to the inventory (returnCount 1, still listed
		// at the end); FloorboardHidesTheBrassBall shows it used up once the cover is already off.
		Scene.Drop("letteropener", mouse.mouseCover);
		Assert.Equal(1, ui.returnCount);
		Assert.False(mouse.mouseCover.activeSelf);
		Scene.Tap(mouse.mouseBall);
		Assert.Equal(new[] { "letteropener", "mouseball" }, inv);
		Assert.True(mouse.mouseBallRemoved);
		// Taking the ball moves the inspect highlight to the ball's item index.
		Assert.Equal(70, ui.inspectHighlight);
	}

	[Fact]
	public void FlippedDeskMouseKeepsItsCoverAfterLeaving()
	{
		// Made on its own object outside all, so it is neither wired nor started; the desk view is
		// linked by hand.
		ClickTurnMouse turn = Scene.Make("MouseUnderside").AddComponent<ClickTurnMouse>();
		turn.room5DeskRight = dr;
		Enter(dr);
		Scene.Tap(turn);
		// The flip and the cover's enabled collider must survive leaving and re-entering the desk
		// view.
		Scene.Back();
		Enter(dr);
		Assert.True(dr.mouseFlipped && dr.mouseCover.collider.enabled);
	}

	[Fact]
	public void FloorboardHidesTheBrassBall()
	{
		ui.GetItem("letteropener"); mouse.mouseCoverRemoved = true;   // the mouse cover already off: the opener is used up here
		Enter(fb);
		Scene.Tap(fb.boxLidTarget);
		// The lid's clip event comes before the base is tapped, and the floorboard's wiggle event
		// before the opener is dropped, the order the animations give in play.
		Scene.ClipEvent(fb.boxLidTarget, "AnimationComplete");
		Scene.Tap(fb.boxBaseTarget);
		Scene.Tap(fb.floorboard);
		Scene.ClipEvent(fb.floorboard, "WiggleAnimationComplete");
		Scene.Drop("letteropener", fb.floorboard);
		// The opener is used up here because the mouse cover is already off.
		Assert.Empty(inv);
		Scene.Tap(fb.brassBall);
		Assert.Equal(new[] { "metalball" }, inv);
		Assert.True(fb.floorboardRemoved && fb.brassBallTaken && !fb.brassBall.activeSelf);
	}

	[Fact]
	public void BothBallsOnTheScalesOpenTheBookcase()
	{
		ui.GetItem("mouseball"); ui.GetItem("metalball");    // from the mouse and the floorboard
		Enter(bal);
		Scene.Tap(bal.booksHitTarget);
		Assert.Equal("There's something curious about the center books.", ui.callout);
		Scene.Drop("mouseball", bal.basketLeft);
		// After the AnimMid clip event the balance animation's speed is 0: with one ball in, the
		// scales stop mid-swing.
		Scene.ClipEvent(bal.balanceAnimObject, "AnimMid");
		Assert.Equal(0f, bal.balanceAnimObject.animation["balanceanim"].speed);
		// The second ball goes on the same left basket; both balls then show and the bookcase
		// opens.
		Scene.Drop("metalball", bal.basketLeft);
		Assert.Empty(inv);
		Assert.True(bal.mouseBall.activeSelf && bal.metalBall.activeSelf && bal.bookcaseOpen);
		// The view stack is empty once the bookcase opens, and entering the fax view from there
		// leaves only the fax on it.
		Assert.Empty(Scene.gm.camManagersList);
		Enter(fax);
		Assert.Equal(new List<CamManager> { fax }, Scene.gm.camManagersList);
	}

	[Fact]
	public void WaterCoolerComboOpensTheDeskDrawer()
	{
		Enter(dd);
		Scene.Tap(dd.bottomDrawer);
		// The locked-drawers callout is checked once DrawerAnimationComplete has fired.
		Scene.ClipEvent(dd.bottomDrawer, "DrawerAnimationComplete");
		Assert.Equal("The drawers are all locked.", ui.callout);
		Enter(wc);
		// Each '1' taps the left paddle and each '2' the right: "1221121" gives left, right,
		// right, left, left, right, left.
		foreach (char c in wc.targetCombo) Scene.Tap(c == '1' ? wc.leftPaddle : wc.rightPaddle, 0.5f);
		Assert.True(wc.puzzleComplete && dd.drawerOpen);
		// Solving the cooler leaves the drawer view on top of the view stack, with the cooler view
		// gone from it.
		Assert.Same(dd, Scene.gm.camManagersList.Last());
		Assert.DoesNotContain(wc, Scene.gm.camManagersList);
	}

	[Fact]
	public void TonerGoesIntoTheFax()
	{
		dd.drawerOpen = true; fax.camTarget.SetActive(true);   // the cooler solved, the bookcase open
		Enter(dd);
		Scene.Tap(dd.tonerCart);
		Assert.Equal(new[] { "tonercart" }, inv);
		Enter(fax);
		Scene.Tap(fax.tonerDoor);
		Scene.Drop("tonercart", fax.tonerDoor);
		Assert.Empty(inv);
		// The drop shuts the toner door again and moves the fax screen to texture 1.
		Assert.True(fax.tonerCartAdded && fax.tonerCart.activeSelf && !fax.tonerDoorOpen);
		Assert.Same(fax.displayTextureArray[1], Tex(fax.faxScreen));
	}

	[Fact]
	public void PencilsAndThePenPuzzleGiveThePaperClip()
	{
		Enter(tb);
		Scene.Tap(tb.boxTop);
		Scene.Tap(tb.calloutHitTarget);
		Assert.Equal("I stole so much money...", ui.callout);
		Scene.Tap(tb.pencil);
		Enter(fct);
		Scene.Tap(fct.pencil);
		Assert.Equal(new[] { "pencil1", "pencil2" }, inv);
		Enter(ph);
		Scene.Drop("pencil1", ph.pencilHitTarget);
		Scene.Drop("pencil2", ph.pencilHitTarget);
		Assert.Empty(inv);
		// Each of the four pens is tapped once, in list order, after both pencils are in the
		// holder.
		foreach (GameObject pen in ph.penList) Scene.Tap(pen, 0.3f);
		Scene.Tap(ph.paperClip);
		Assert.Equal(new[] { "lockpick" }, inv);
		Assert.True(ph.paperClipTaken && ph.drawerOpen);
	}

	[Fact]
	public void PickedFilingCabinetGivesThePaper()
	{
		ui.GetItem("lockpick");                              // the paper clip from the pencil holder
		Enter(fc);
		Scene.Tap(fc.drawerHitTarget);
		// The drawer clip plays, but the drawer stays shut while the lock is unpicked.
		Scene.ClipEvent(fc.drawer, "AnimationComplete");
		Assert.False(fc.drawerOpen);
		Enter(kh);
		Scene.Tap(kh.keyholeTarget);
		Assert.Equal("Looks like I need a key.", ui.callout);
		// The pick leaves the inventory during the lock animation and comes back when its clip
		// reports AnimationComplete, so it is still on hand for the jammed disk.
		Scene.Drop("lockpick", kh.keyholeTarget);
		Assert.Empty(inv);
		Scene.ClipEvent(kh.lockPick, "AnimationComplete");
		Assert.Equal(new[] { "lockpick" }, inv);
		// Back from the keyhole to the cabinet view, where the drawer now opens.
		Scene.Back();
		Scene.Tap(fc.drawerHitTarget);
		Scene.Back();                                        // leave the open drawer and come back: the folder still opens
		Enter(fc);
		Scene.Tap(fc.folderCover);
		Scene.Tap(fc.paper);
		Assert.Equal(new[] { "lockpick", "officepaper" }, inv);
		Assert.True(fc.drawerOpen && fc.paperTaken);
	}

	[Fact]
	public void PaperGoesIntoTheFax()
	{
		ui.GetItem("officepaper"); fax.camTarget.SetActive(true); fax.tonerCartAdded = true;   // the paper from the cabinet, the bookcase open, the toner in
		Enter(fax);
		Scene.Tap(fax.faxScreen);
		Assert.Equal("The machine is not working.", ui.callout);
		Scene.Drop("officepaper", tray);
		Assert.Empty(inv);
		Assert.True(fax.paperAdded && fax.faxPaper.activeSelf);
		// Paper added after the toner moves the screen to texture 2.
		Assert.Same(fax.displayTextureArray[2], Tex(fax.faxScreen));
	}

	[Fact]
	public void PaperClipFreesTheJammedDisk()
	{
		ui.GetItem("lockpick"); kh.drawerUnlocked = true;   // the cabinet already picked: the clip is used up here
		Enter(dk);
		Scene.Tap(dk.ejectButton);
		Scene.Tap(dk.disk);
		// The lodged-disk callout appears after the disk's clip event; only then is the pick
		// dropped on it.
		Scene.ClipEvent(dk.disk, "AnimationComplete");
		Assert.Equal("The disk is lodged inside the computer.", ui.callout);
		// With the cabinet already picked the pick is used up, unlike in
		// PickedFilingCabinetGivesThePaper, where it comes back.
		Scene.Drop("lockpick", dk.disk);
		Assert.Empty(inv);
		Assert.True(dk.diskEjected);
		Scene.Tap(dk.disk);
		Assert.Equal(new[] { "computerdisk" }, inv);
		Assert.True(dk.diskTaken && !dk.disk.activeSelf);
	}

	[Fact]
	public void DiskClueTurnsInTheInspector()
	{
		ui.GetItem("computerdisk");                          // from the computer
		Scene.gm.InspectObject(idisk.itemIndex);             // the HUD: the disk tapped in the inventory
		Quaternion start = idisk.centerDisk.transform.rotation;
		Scene.Tap(idisk.diskDoor);
		Assert.True(idisk.doorOpen);
		// Three taps from frame 1 reach frame 4 and turn the disk 64.8 degrees, 21.6 per frame; a
		// fourth tap wraps to frame 1 and the starting rotation.
		for (int i = 0; i < 3; i++) Scene.Tap(idisk.diskHitTarget, 0.5f);
		Assert.Equal(4, idisk.frameNum);
		Assert.Equal(64.8f, Quaternion.Angle(start, idisk.centerDisk.transform.rotation), 1);
		Scene.Tap(idisk.diskHitTarget);
		Assert.Equal(1, idisk.frameNum);
		Assert.Equal(0f, Quaternion.Angle(start, idisk.centerDisk.transform.rotation), 1);
	}

	[Fact]
	public void CodeUnlocksTheComputer()
	{
		ui.GetItem("computerdisk");
		Enter(cs);
		// Taps segment 6 of the first digit, 0, 4 and 6 of the second, and 0, 2 and 6 of the
		// third; WrongComputerCodeOrFaxNumberDoesNothing leaves out segment 2 of the third.
		Segments(cs.digit1List, 6); Segments(cs.digit2List, 0, 4, 6); Segments(cs.digit3List, 0, 2, 6);
		Assert.True(cs.computerUnlocked && !cs.digit1List[0].activeSelf);
		// The disk is used up when the computer unlocks, and the first segment object is hidden.
		Assert.Empty(inv);
		Assert.Same(cs.deskScreen, Tex(cs.desktopScreen));
		Scene.Tap(cs.mailIconTarget);
		Assert.Same(cs.mailScreen, Tex(cs.desktopScreen));
		// The mail dialog is closed before the internet icon is tapped.
		Scene.Tap(cs.closeDialogTarget);
		Scene.Tap(cs.internetIconTarget);
		Assert.Same(cs.internetScreen, Tex(cs.desktopScreen));
		Assert.True(cs.embezzleTarget.activeSelf);
	}

	[Fact]
	public void DialledFaxIsSent()
	{
		FaxReady();
		Enter(fax);
		Enter(kp);
		// Keys 4, 7, 5, 4 tap list indices 3, 6, 4, 3.
		Dial(4, 7, 5, 4);
		Scene.Tap(fax.faxButton);
		Assert.True(fax.paperFaxed);
		Assert.Same(fax.displayTextureArray[3], Tex(fax.faxScreen));
		// A sent fax takes the keypad view off the stack and leaves the fax alone; a wrong number
		// leaves the keypad on top.
		Assert.Equal(new List<CamManager> { fax }, Scene.gm.camManagersList);
	}

	[Fact]
	public void EmbezzleWorksOnceTheFaxIsSent()
	{
		cs.computerUnlocked = true; cs.internetIconTarget.SetActive(true);   // the computer unlocked
		Enter(cs);
		Scene.Tap(cs.internetIconTarget);
		Scene.Tap(cs.embezzleTarget);
		// Before the fax is sent, embezzling only shows the fax prompt; OK hides itself and leaves
		// the embezzle target active for another try.
		Assert.Same(cs.faxPrompt, Tex(cs.desktopScreen));
		Scene.Tap(cs.okayTarget);
		Assert.True(cs.embezzleTarget.activeSelf && !cs.okayTarget.activeSelf);
		fax.paperFaxed = true;                               // the fax sent
		Scene.Tap(cs.embezzleTarget);
		Assert.Same(cs.faxComplete, Tex(cs.desktopScreen));
		Assert.True(cs.embezzleComplete);
	}

	[Fact]
	public void SafePuzzleOpensTheSafe()
	{
		Enter(sl);
		Scene.Tap(sl.safeHandle);
		Assert.False(sl.safeOpened);
		Scene.Tap(sl.smallDoor);
		// Without the embezzlement, the puzzle unit neither unlocks nor opens the safe.
		Scene.Tap(sl.puzzleUnit, 4f);
		Assert.False(sl.safeUnlocked || sl.safeOpened);
		cs.embezzleComplete = true;                          // the embezzlement done
		Scene.Tap(sl.puzzleUnit, 5f);
		Assert.True(sl.safeUnlocked && sl.safeOpened && si.camTarget.activeSelf);
		// Opening the safe also empties the view stack and makes the interior's target active.
		Assert.Empty(Scene.gm.camManagersList);
		float open = sl.safeDoor.transform.eulerAngles.y;
		Scene.Tap(sl.safeHandle, 4f);                        // the handle of the open safe: the door stays where it is
		Assert.Equal(open, sl.safeDoor.transform.eulerAngles.y, 1);
		// OpenSafe is in the played sounds exactly once, so the later handle tap does not replay
		// it.
		Assert.Single(AudioController.played, "OpenSafe");
	}

	[Fact]
	public void SafeOpensWhenLeftBeforeItSendsTheCameraBack()
	{
		cs.embezzleComplete = true;                          // the embezzlement done
		Enter(sl);
		Scene.Tap(sl.smallDoor);
		Scene.Tap(sl.puzzleUnit, 0.1f);
		Scene.Back();                                        // back before the safe sends the camera back itself
		// Running 4f after leaving still ends with the safe open and its interior target active.
		Engine.Run(4f);
		Assert.True(sl.safeOpened && si.camTarget.activeSelf);
	}

	[Fact]
	public void GoldBarFromTheSafe()
	{
		si.camTarget.SetActive(true);                        // the safe open
		Enter(si);
		Scene.Tap(si.goldBar);
		Assert.Equal(new[] { "goldbar" }, inv);
		Assert.True(si.goldBarTaken && !si.goldBar.activeSelf);
	}

	[Fact]
	public void BriefcaseTakesTheGoldAndGivesTheKeycard()
	{
		ui.GetItem("goldbar"); si.goldBarTaken = true;      // the gold bar from the safe
		Enter(bc);
		Turn(6, 8, 4);
		Assert.True(bc.briefcaseOpened);
		// Opening the case uses up the gold bar.
		Assert.Empty(inv);
		Scene.Tap(bc.keyCard);
		Assert.Equal(new[] { "keycard" }, inv);
		Assert.True(bc.keyCardTaken && !bc.keyCard.activeSelf);
	}

	[Fact]
	public void KeycardAndButtonEndTheLevel()
	{
		Application.platform = RuntimePlatform.Android;
		ui.GetItem("keycard");                               // from the briefcase
		Enter(ec);
		Scene.Tap(ec.button);                                // no card swiped yet: nothing happens
		Assert.False(ui.levelEndingShown || Scene.gm.camLock);
		Scene.Drop("keycard", ec.keySlideTarget);
		Assert.Empty(inv);
		Scene.Tap(ec.button);
		Assert.True(ui.levelEndingShown && ec.fallingBills.isPlaying);
		Assert.Same(end, Scene.gm.camManagersList.Last());
		// After the ending, level data reads 2 for level 2 and 1 for level 3, and the UI progress
		// holds the same pair.
		Assert.Equal(new[] { 2, 1 }, new[] { Scene.gm.ReadLevelData(2), Scene.gm.ReadLevelData(3) });
		Assert.Equal(new[] { 2, 1 }, new[] { ui.progress[2], ui.progress[3] });
		Assert.Contains("A Richer Man!", Social.reportedAchievements);
	}

	[Fact]
	public void HintFollowsTheChain()
	{
		// Each step marks its stage done and then reads the hint; flags are never reset, so each
		// hint is the one for the furthest stage reached.
		var steps = new (Action done, string hint)[] {
			(() => { }, "I should search my desk."),
			(() => dcd.letterOpenerTaken = true, "My mouse should be useful!"),
			(() => dr.mouseTaken = true, "The mouse's back cover is removable."),
			(() => mouse.mouseBallRemoved = true, "I have a weight to put on the scale."),
			(() => bal.mouseBallAdded = true, "I hid something under the floor."),
			(() => fb.brassBallTaken = true, "I have a weight to put on the scale."),
			(() => bal.floorBallAdded = bal.bookcaseOpen = true, "Reading makes me thirsty!"),
			(() => wc.puzzleComplete = true, "I left spare toner in a desk drawer."),
			(() => dd.tonerCartRemoved = true, "I should load the toner."),
			(() => fax.tonerCartAdded = true, "I should return the pencils to their holder."),
			(() => ph.numPencilsInserted = 2, "I think the pencil holder has a hidden cache."),
			(() => ph.paperClipTaken = true, "I can't find a key; I'll have to pick the cabinet lock."),
			(() => kh.drawerUnlocked = true, "What's in the filing cabinet?"),
			(() => fc.paperTaken = true, "Printers are the worst; they always run out of paper!"),
			(() => fax.paperAdded = true, "There's a small hole near the jammed floppy disk..."),
			(() => dk.diskTaken = true, "The floppy disk's cover is smudged..."),
			(() => cs.computerUnlocked = true, "My Fast Browser has a fax number."),
			(() => fax.paperFaxed = true, "Time for Information Superhighway robbery!"),
			(() => cs.embezzleComplete = true, "Why weren't those dollar signs green?"),
			(() => sl.safeOpened = true, "I should search the safe..."),
			(() => si.goldBarTaken = true, "Shiny gold!"),
			(() => bc.keyCardTaken = true, "The keycard unlocks the elevator control."),
		};
		// The scale hint comes twice: once when only the mouse ball is in hand, and again after
		// the brass ball is taken.
		foreach (var step in steps)
		{
			step.done();
			Scene.gm.ShowHintCallout();
			Assert.Equal(step.hint, ui.callout);
		}
	}

	[Fact]
	public void WrongComputerCodeOrFaxNumberDoesNothing()
	{
		ui.GetItem("computerdisk");
		Enter(cs);
		Segments(cs.digit1List, 6); Segments(cs.digit2List, 0, 4, 6); Segments(cs.digit3List, 0, 6);   // third digit wrong
		Assert.False(cs.computerUnlocked || cs.mailIconTarget.activeSelf);
		Assert.Equal(new[] { "computerdisk" }, inv);
		FaxReady();
		Enter(fax);
		Enter(kp);
		// The last key is 3 instead of 4.
		Dial(4, 7, 5, 3);
		Scene.Tap(fax.faxButton);
		Assert.False(fax.paperFaxed);
		// The failed send leaves the keypad view on top.
		Assert.Same(kp, Scene.gm.camManagersList.Last());
	}

	[Fact]
	public void BriefcaseNeedsTheRightDialsAndTheGoldBar()
	{
		Enter(bc);
		Turn(6, 8, 4);                                       // the right dials, the gold bar still in the safe
		Assert.False(bc.briefcaseOpened);
		ui.GetItem("goldbar"); si.goldBarTaken = true;
		Turn(0, 0, 1);                                       // 6-8-5
		Assert.False(bc.briefcaseOpened || bc.keyCard.collider.enabled);
		Assert.Equal(new[] { "goldbar" }, inv);
	}

	[Fact]
	public void WrongItemIsReturned()
	{
		ui.GetItem("tonercart"); fax.camTarget.SetActive(true);
		Enter(fax);
		Scene.Drop("tonercart", fax.tonerDoor);              // the toner door is shut
		Scene.Drop("tonercart", tray);                       // the paper tray
		// Both drops are refused: the item is returned twice and stays in the inventory, and
		// neither slot is filled.
		Assert.Equal(2, ui.returnCount);
		Assert.Equal(new[] { "tonercart" }, inv);
		Assert.False(fax.tonerCartAdded || fax.paperAdded);
	}
}
