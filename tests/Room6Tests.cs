/*
 * Checks the hospital level's item drops and hint through a small hand-built scene. Build makes
 * the pillow and emergency views, the inspectable screwdriver and the hint manager, starts them,
 * and then puts the given items straight into the inventory. Each test calls Build first, which
 * replaces the static fields, then taps, drops and reads flags, the inventory, ui.returnCount and
 * the hint callout.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Room 6, the hospital (scene "Hellevator 6", the first level): the item drops GameManager hands to its scripts, and its hint.
public class Room6Tests
{
	/// <summary>
	/// Static and replaced by every Build, so a test must call Build before touching them.
	/// </summary>
	static Room6Pillow pillow;
	static Room6Emergency emergency;
	static Room6InvestigateHospitalScrewdriver screwdriver;

	/// <summary>
	/// Makes a named object carrying the tag that its drop target needs.
	/// </summary>
	static GameObject Tagged(string name, string tag)
	{
		GameObject g = Scene.Make(name);
		g.tag = tag;
		return g;
	}

	// The level as its scene holds it; the player stands in the home view with the given items in hand.
	static void Build(params string[] items)
	{
		Scene.New(6);
		pillow = Scene.Add<Room6Pillow>("_Cam_Pillow");
		pillow.pillow = Tagged("pillow", "Pillow");
		emergency = Scene.Add<Room6Emergency>("_Cam_Emergency");
		emergency.screwTop = Tagged("screwTop", "EmergencyScrewTop");
		emergency.screwBottom = Tagged("screwBottom", "EmergencyScrewBottom");
		screwdriver = Scene.Add<Room6InvestigateHospitalScrewdriver>("screwdriver");
		// 90 is the index the inspect test passes to InspectObject and expects back as
		// ui.inspectHighlight.
		screwdriver.itemIndex = 90;
		screwdriver.gameObject.tag = "ConnectScrewdriver";
		Scene.Start(pillow, emergency, screwdriver, Scene.Add<Room6HintManager>());
		// Items go straight into the list after Start, with no pickup.
		Scene.ui.inventory.AddRange(items);
	}

	[Fact]
	public void ScalpelCutsOpenThePillowAndShowsWhatItHid()
	{
		Build("scalpal");
		Assert.False(pillow.hiddenItem.activeSelf);
		Scene.Tap(pillow.camTarget);
		Scene.Drop("scalpal", pillow.pillow);
		Assert.True(pillow.pillowCut);
		Assert.True(pillow.hiddenItem.activeSelf);
		Assert.Empty(Scene.ui.inventory);
		Assert.Equal(0, Scene.ui.returnCount);
	}

	[Fact]
	public void AssembledScrewdriverTakesOutBothScrewsAndFreesThePanel()
	{
		Build("screwdriverassembled");
		Scene.Tap(emergency.camTarget);
		// The first screw takes the screwdriver and gives it back (returnCount 1); the second uses
		// it up and opens the panel, whose door ends at a y angle of about 252.
		Scene.Drop("screwdriverassembled", emergency.screwTop);
		Assert.False(emergency.screwTop.activeSelf);
		Assert.False(emergency.panelOpen);
		Assert.Equal(new List<string> { "screwdriverassembled" }, Scene.ui.inventory);
		Assert.Equal(1, Scene.ui.returnCount);
		Scene.Drop("screwdriverassembled", emergency.screwBottom);
		Assert.False(emergency.screwBottom.activeSelf);
		Assert.True(emergency.panelOpen);
		Assert.Equal(252f, emergency.panelDoor.transform.eulerAngles.y, 0.5f);
		Assert.Empty(Scene.ui.inventory);
		Assert.Equal(1, Scene.ui.returnCount);
	}

	[Fact]
	public void BitDroppedOnTheInspectedScrewdriverJoinsIt()
	{
		Build("screwdriver", "screwdriverbit");
		Scene.gm.InspectObject(90);
		// One frame runs after entering inspect before the hidden bit is checked.
		Engine.Frame();
		Assert.False(screwdriver.bit.activeSelf);
		// Dropping the bit on the inspected screwdriver joins them into one item, while the
		// inspect state and its highlight stay.
		Scene.Drop("screwdriverbit", screwdriver);
		Assert.True(screwdriver.bitConnected);
		Assert.True(screwdriver.bit.activeSelf);
		Assert.Equal(new List<string> { "screwdriverassembled" }, Scene.ui.inventory);
		Assert.Equal(90, Scene.ui.inspectHighlight);
		Assert.Equal("inspect", Scene.gm.gameState);
		Assert.True(screwdriver.gameObject.activeSelf);
	}

	[Fact]
	public void HintIsForTheFurthestStepReached()
	{
		Build();
		Scene.gm.ShowHintCallout();
		Assert.Equal("Something sharp could cut open the pillow.", Scene.ui.callout);
		pillow.pillowCut = true;
		Scene.gm.ShowHintCallout();
		Assert.Equal("The screwdriver is missing its bit.", Scene.ui.callout);
		screwdriver.bitConnected = true;
		Scene.gm.ShowHintCallout();
		Assert.Equal("My screwdriver could loosen the emergency panel's screws.", Scene.ui.callout);
		// Only the second screw's flag is set here, and that alone gives the one-more-screw hint.
		emergency.screw2Removed = true;
		Scene.gm.ShowHintCallout();
		Assert.Equal("One more screw holds the emergency panel.", Scene.ui.callout);
		emergency.panelOpen = true;
		Scene.gm.ShowHintCallout();
		Assert.Equal("The emergency panel is open!", Scene.ui.callout);
	}

	[Fact]
	public void WrongItemSpentTargetOrNoTargetReturnsTheItem()
	{
		Build("scalpal", "screwdriverbit");
		Scene.Tap(emergency.camTarget);
		// Four refused drops, each adding one to returnCount: the scalpal on a screw, the bit on
		// the pillow, the scalpal on an already cut pillow, and a drop on a bare object.
		Scene.Drop("scalpal", emergency.screwTop);
		Assert.True(emergency.screwTop.activeSelf);
		Assert.Equal(1, Scene.ui.returnCount);
		Scene.Back();
		Scene.Tap(pillow.camTarget);
		Scene.Drop("screwdriverbit", pillow.pillow);
		Assert.False(pillow.pillowCut);
		Assert.Equal(2, Scene.ui.returnCount);
		pillow.pillowCut = true;
		Scene.Drop("scalpal", pillow.pillow);
		Assert.False(pillow.hiddenItem.activeSelf);
		Assert.Equal(3, Scene.ui.returnCount);
		// A bare object at (0, 3, 10) with no script, used as the last drop target.
		GameObject air = new GameObject("Air");
		air.transform.position = new Vector3(0, 3, 10);
		Scene.Drop("scalpal", air);
		Assert.Equal(4, Scene.ui.returnCount);
		Assert.Equal(new List<string> { "scalpal", "screwdriverbit" }, Scene.ui.inventory);
	}
}
