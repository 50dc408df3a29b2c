/*
 * Runs the locked recipe box as a chain of timed steps. InsertKey shows the key and takes it from
 * the inventory, and KeyPause runs 0.3 s later to turn it. When the turn ends, KeyTurnComplete
 * sets boxUnlocked and calls OpenBoxLid, which swings the lid and makes the paper scrap clickable.
 * ClickPaperScrap then swaps the recipe box item for the scrap. While the tutorial runs, inserting
 * the key and the lid finishing both advance it.
 */
using UnityEngine;

public class Room4InspectRecipeBox : InspectItemManager {

	public GameObject boxLid;
	public bool boxUnlocked;
	public bool boxOpened;

	public GameObject key;
	public GameObject keyTarget;

	public GameObject paperScrap;
	public bool paperScrapTaken;

	// Use this for initialization
	void Start () {
		
		boxOpened = false;
		boxUnlocked = false;

		key.SetActive(false);
		// The scrap cannot be clicked until OpenBoxLid enables it.
		paperScrap.collider.enabled = false;
		paperScrapTaken = false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public override void StartInspect(){
		

	}

	public override void EndInspect(){
		

	}




	public void ClickPaperScrap() {

		MyCamera flashCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;

		AudioController.Play("TakePaperScrap");
		paperScrap.SetActive(false);

		flashCam.flashUI.RemoveItem("recipebox");
		flashCam.flashUI.GetItem("paperscrap");
		// The same index goes to the highlight and to InspectObject.
		flashCam.flashUI.SetInspectHighlight(52);
		GameManager.instance.InspectObject(52);
		paperScrapTaken = true;

	}





	public void OpenBoxLid() {

		AudioController.Play("RecipeBoxLidOpen");
		// The oncomplete target is this object, so OpenBoxComplete runs here when the lid stops.
		iTween.RotateBy(boxLid, iTween.Hash("x", 0.3, "time", 1f, "easetype", "EaseOutQuad", "oncomplete", "OpenBoxComplete", "oncompletetarget", gameObject));
		boxLid.collider.enabled = false;
		paperScrap.collider.enabled = true;

	}

	public void OpenBoxComplete() {
		
		if (GameManager.instance.tutorialRunning == true) {
			GameManager.instance.TutorialAction();
		}

	}


	public void InsertKey() {
		
		key.SetActive(true);
		AudioController.Play("RecipeBoxKey");
		// Invoke looks up the method by name, so renaming KeyPause breaks this delayed call.
		Invoke("KeyPause", 0.3f);
		MyCamera flashCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		flashCam.flashUI.RemoveItem("recipeboxkey");
		keyTarget.SetActive(false);
		
		if (GameManager.instance.tutorialRunning == true) {
			GameManager.instance.TutorialAction();
		}
		
	}

	public void KeyPause() {

		AudioController.Play("LockTurn");
		iTween.RotateBy(key, iTween.Hash("z", -0.5, "time", 1f, "oncomplete", "KeyTurnComplete", "oncompletetarget", gameObject));

	}

	public void OpenBoxPause() {

		OpenBoxLid();

	}

	public void KeyTurnComplete() {

		boxUnlocked = true;
		OpenBoxLid();
		

	}

	public void OnMouseDown(){






	
	}
	
	
	void OnMouseEnter() {
		
		GameManager.instance.SwapCursor("interact", false);
		
	}
	
	void OnMouseExit() {
		
		
		
		GameManager.instance.SwapCursor("pointer", false);
		
		
	}

}
