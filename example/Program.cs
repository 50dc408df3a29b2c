using System;
using System.Collections.Generic;
using UnityEngine;

// The start: does the host's part (what the first scene and the Flash movie would do) and lets the game's own classes run.
// Usage: dotnet run --project example [menu level 1-6, default 1]
public static class Program
{
	public static void Main(string[] args)
	{
		int level = args.Length > 0 ? int.Parse(args[0]) : 1;
		new GameObject("GameInitializer").AddComponent<GameInitializer>();
		Application.sceneLoader = PlaceScene;
		PlaceScene("Menu");
		Engine.Frame();

		Console.WriteLine("--- menu: saved progress ---");
		GameManager.instance.InitializeProgressData();

		Console.WriteLine("--- menu: load level " + level + " ---");
		GameManager.instance.LoadLevel(level);
		Engine.Frame();
		GameManager.instance.SetState("game");
		GameManager.instance.UnlockInterface();
		Engine.Run(1f);
		Console.WriteLine("--- playing " + Application.loadedLevelName + " (levelNumLoaded " + GameInitializer.instance.levelNumLoaded + ") ---");
		GameManager.instance.ShowHint();
	}

	// What each scene holds in common: the main camera with MyCamera (the HUD), the inspect camera, GameManager, CalloutManager.
	public static void PlaceScene(string name)
	{
		GameObject main = new GameObject("Main Camera");
		main.tag = "MainCamera";
		main.AddComponent<Camera>();
		main.AddComponent<Animation>();
		main.AddComponent<TBOrbit>();
		main.AddComponent<DragRecognizer>();
		main.AddComponent<MyCamera>();
		GameObject inspect = new GameObject("Inspect Camera");
		inspect.AddComponent<Camera>().enabled = false;
		inspect.AddComponent<TBOrbit>();
		inspect.AddComponent<DragRecognizer>();
		new GameObject("CalloutManager").AddComponent<CalloutManager>();
		GameObject g = new GameObject("GameManager");
		g.SetActive(false);
		GameManager gm = g.AddComponent<GameManager>();
		gm.mainCam = main.camera;
		gm.inspectCam = inspect.camera;
		gm.camManagersList = new List<CamManager>();
		gm.inspectableItemList = new List<GameObject>();
		gm.rootHotSpotList = new List<GameObject>();
		gm.ambientLoopName = "Ambience";
		g.SetActive(true);
	}
}
