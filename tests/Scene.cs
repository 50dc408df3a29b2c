using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds what a scene would hold (scenes are not in the source) and plays as a player would:
// taps go through MyCamera's dispatcher, drops through GameManager.TestItemCollision with the pointer on the target.
public static class Scene
{
	public static GameManager gm;
	public static MyCamera myCam;
	public static CamManager home;
	static int slot;

	public static FlashUI ui { get { return myCam.flashUI; } }

	// A fresh engine with the first scene's objects, placed as the start places them (GameInitializer, then the level's cameras, GameManager, CalloutManager).
	// keepProgress: a restart of the game, the saved progress (PlayerPrefs file) kept.
	public static void New(int level = 0, bool keepProgress = false)
	{
		Engine.Reset();
		PlayerPrefs.path = Path.Combine(AppContext.BaseDirectory, "test-prefs.txt"); // per checkout: test runs elsewhere do not share it
		if (!keepProgress) PlayerPrefs.DeleteAll();
		Unibiller.purchaseSucceeds = false;
		AudioController.Reset();
		Social.reportedAchievements.Clear();
		// Each scene's objects start again at the first grid place.
		slot = 0;
		new GameObject("GameInitializer").AddComponent<GameInitializer>();
		GameInitializer.instance.levelNumLoaded = level;
		Program.PlaceScene("Hellevator " + level);
		gm = GameManager.instance;
		// Kept inactive so GameManager wakes only after the scripts are wired and active.
		gm.gameObject.SetActive(false);
		myCam = Camera.main.GetComponent<MyCamera>();
		home = Add<CamManager>("_Cam_Home");
		home.gameObject.SetActive(true);
	}

	// A new object in front of the cameras, apart from the others, with a collider, an animation and a renderer.
	public static GameObject Make(string name)
	{
		GameObject g = new GameObject(name);
		// Grid of 24 per row, 0.6 apart: slot 0 at x -7, slot 23 at x 6.8, slot 24 starts a row
		// 0.6 higher. Scale 0.4 keeps neighbouring colliders apart.
		g.transform.position = new Vector3(-7f + (slot % 24) * 0.6f, -4.5f + (slot / 24) * 0.6f, 10f);
		g.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
		slot++;
		g.AddComponent<BoxCollider>();
		g.AddComponent<Animation>();
		g.AddComponent<Renderer>();
		return g;
	}

	// A script on its own object, inactive until Start(): fields are set first, as a scene does.
	public static T Add<T>(string name = null) where T : Component
	{
		GameObject g = Make(name ?? typeof(T).Name);
		g.SetActive(false);
		return g.AddComponent<T>();
	}

	// Fills the script's empty public fields with scene objects: GameObjects, built-in components (each its own), textures,
	// and the game's own scripts already in the scene. A CamManager gets a placeholder camera, a hotspot and the home view as parent.
	public static T Wire<T>(T c) where T : Component
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// Set fields are kept, but a destroyed Unity object compares equal to null and is
			// filled again.
			if (f.GetValue(c) != null && !(f.GetValue(c) is UnityEngine.Object && !(UnityEngine.Object)f.GetValue(c))) continue;
			Type t = f.FieldType;
			object v = null;
			// Any field named myCam gets a bare object: no collider, no grid slot.
			if (f.Name == "myCam") v = new GameObject(f.Name);
			else if (t == typeof(GameObject)) v = Make(f.Name);
			else if (typeof(Texture).IsAssignableFrom(t) || t == typeof(Material)) v = Activator.CreateInstance(t);
			else if (typeof(Component).IsAssignableFrom(t))
			{
				if (t.Namespace == "UnityEngine") v = Make(f.Name).AddComponent(t);
				else
				{
					UnityEngine.Object[] found = Resources.FindObjectsOfTypeAll(t);
					// Only the first object found is used, and never the script itself.
					if (found.Length > 0 && found[0] != c) v = found[0];
				}
			}
			if (v != null) f.SetValue(c, v);
		}
		CamManager cm = c as CamManager;
		if (cm != null)
		{
			if (cm.myCam.GetComponent<TBOrbit>() == null) cm.myCam.AddComponent<TBOrbit>();
			if (cm.camTarget != null && cm.camTarget.GetComponent<CamTargetClick>() == null) cm.camTarget.AddComponent<CamTargetClick>().cam = cm;
			// Home itself is left without a parent.
			if (cm.parentCam == null && cm != home) cm.parentCam = home;
		}
		return c;
	}

	// Wires each script, then activates them all (Awake/OnEnable), runs the frame that starts them, and lets the player in.
	public static void Start(params Component[] scripts)
	{
		foreach (Component c in scripts) Wire(c);
		Wire(home);
		// Activated only after all are wired, so no script wakes with empty fields.
		foreach (Component c in scripts) c.gameObject.SetActive(true);
		gm.gameObject.SetActive(true);
		Engine.Frame();
		gm.SetState("game");
		gm.UnlockInterface();
	}

	/// <summary>
	/// In inspect state the pointer is placed through the inspect camera, so a tap lands on what
	/// that view shows.
	/// </summary>
	public static Camera PointerCamera { get { return gm.gameState == "inspect" ? gm.inspectCam : Camera.main; } }

	public static void Point(GameObject target)
	{
		Input.mousePosition = PointerCamera.WorldToScreenPoint(target.transform.position);
	}

	// A tap on the object, then time for tweens and camera moves to finish.
	public static void Tap(GameObject target, float settle = 2f)
	{
		// A frame with the button up before the press, so the press lands on a frame of its own.
		Engine.Frame();
		Point(target);
		Input.SetMouseButton(true);
		Engine.Frame();
		Input.SetMouseButton(false);
		Engine.Run(settle);
	}

	public static void Tap(Component target, float settle = 2f) { Tap(target.gameObject, settle); }

	// An inventory item dragged from the HUD and dropped with the pointer on the target.
	public static void Drop(string item, GameObject target, float settle = 2f)
	{
		Point(target);
		gm.TestItemCollision(item);
		Engine.Run(settle);
	}

	public static void Drop(string item, Component target, float settle = 2f) { Drop(item, target.gameObject, settle); }

	// The HUD's back button, then time for the camera to get there.
	public static void Back() { gm.RewindCam(); Engine.Run(1f); }

	// A clip's event, sent as the clip would send it.
	public static void ClipEvent(GameObject holder, string message) { holder.SendMessage(message); Engine.Run(2f); }
}
