/*
 * Runs the dog dish view: shaking the bowl once scatters the food pieces, nudges the dish and
 * exposes a cupboard key that can then be taken.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room4DogDish : CamManager {
	
	public GameObject dogFoodBottom;
	public List<GameObject> dogFoodPieces;
	public GameObject dogDish;
	public bool dishEmptied;
	
	public GameObject key;
	public bool keyTaken;
	public GameObject shakeTarget;
	
	// Use this for initialization
	void Start () {
		
		dishEmptied = false;
		key.collider.enabled = false;
		shakeTarget.collider.enabled = false;
		
		keyTaken = false;
		
		// All pieces start hidden; ShakeFoodBowl shows them and plays each one's animation.
		for(int i=0;i<dogFoodPieces.Count;i++)
		{
			dogFoodPieces[i].SetActive(false);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public void TakeKey()
	{
		MyCamera myCamera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// With a full inventory the method returns and the key stays where it is.
		if(!myCamera.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		AudioController.Play("TakePaperScrap");
		key.SetActive(false);
		myCamera.flashUI.GetItem("cupboardkey");
		keyTaken = true;
	}
	
	public void ShakeFoodBowl()
	{
		// dishEmptied makes the shake happen only once.
		if(dishEmptied)
		{
			return;
		}
		
		for(int i=0;i<dogFoodPieces.Count;i++)
		{
			dogFoodPieces[i].SetActive(true);
			dogFoodPieces[i].animation.Play();
		}
		
		dogFoodBottom.SetActive(false);
		
		AudioController.Play("DogFoodBowl");
		// The dish moves -0.15 along z in 0.23 seconds, then DishWiggle moves it +0.15 back, a net
		// shift of zero.
		iTween.MoveBy(dogDish, iTween.Hash("z", -0.15f, "time", 0.23f, "easetype", "linear", "oncomplete", "DishWiggle", "oncompletetarget", gameObject));
		dishEmptied = true;
		key.collider.enabled = true;
	}
	
	public void DishWiggle()
	{
		iTween.MoveBy(dogDish, iTween.Hash("z", 0.15f, "time", 0.23f, "easetype", "linear"));
		shakeTarget.SetActive(false);
	}

	public void DogfoodAnimationComplete()
	{
		// Index 4 is used, so the list needs at least five pieces; pieces at any other index stay
		// visible.
		dogFoodPieces[0].SetActive(false);
		dogFoodPieces[4].SetActive(false);
		dogFoodPieces[1].SetActive(false);
	}
	
	
	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam()
	{
	 	shakeTarget.collider.enabled = true;
	}
	
	public override void ExitCam()
	{
	 	shakeTarget.collider.enabled = false;
	}
}
