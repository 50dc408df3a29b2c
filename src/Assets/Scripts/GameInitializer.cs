using UnityEngine;

/*
Class Name: GameInitializer
Description: Boot object that lives through level loads: the loaded level, achievements and the store's purchase callback
*/
public class GameInitializer : MonoBehaviour {
	
	public static GameInitializer instance;
	public int levelNumLoaded;
	
	void Awake() {
		// A copy arriving with a later scene is destroyed before it subscribes, so the purchase
		// handler is added once.
		if(instance != null && instance != this) {
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
		Unibiller.onPurchaseComplete += OnPurchaseComplete;
	}
	
	void OnDestroy() {
		// This also runs for a destroyed copy. Removing a handler that was never added does
		// nothing.
		Unibiller.onPurchaseComplete -= OnPurchaseComplete;
	}
	
	void OnPurchaseComplete(string id) {
		print("purchase complete: " + id);
		// Needs a GameManager in the current scene.
		GameManager.instance.UnlockGame();
	}
	
	//The levels are in the build, not in asset bundles
	public void UnloadAssetBundle() {
		print("no asset bundle loaded");
	}
	
	public void FireAchievement(string id) {
		print("fire achievement " + id);
		// A value of 100.0 reports the achievement as fully earned.
		Social.ReportProgress(id, 100.0, AchievementReported);
	}
	
	void AchievementReported(bool success) {
		print("achievement reported: " + success);
	}
}
