/*
 * Handles the close-up inside the suitcase. The sweater is slid aside to uncover the photo, which
 * can then be taken. MoveClothes starts the slide, and its iTween oncomplete, SweaterMoveComplete,
 * swaps clickability from the sweater to the photo.
 */
using UnityEngine;

public class Room3SuitcaseZoom : CamManager {

	public GameObject sweater;
	public GameObject photo;
	public bool sweaterMoved;
	public bool sweaterTaken;
	public bool sweaterMoving;
	public bool photoTaken;
	// Use this for initialization
	void Start () {
		// camTarget is disabled at Start and again on EnterCam.
		camTarget.collider.enabled = false;
		photo.collider.enabled = false;
		sweater.collider.enabled = false;
		sweaterMoved = false;
		sweaterTaken = false;
		sweaterMoving = false;
		photoTaken = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void TakePhoto() {
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;

		if(!myCam.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		AudioController.Play("TakePhoto");
		myCam.flashUI.GetItem("photo");
		photo.SetActive(false);
		photoTaken = true;
	}
	
	public void MoveClothes() {
		// sweaterMoving blocks repeat clicks while the slide tween is running.
		if(sweaterMoving)
			return;
		AudioController.Play("SlideClothes");
		// Slides the sweater 0.5 units along -x over half a second, then calls SweaterMoveComplete
		// on this object.
		iTween.MoveBy(sweater, iTween.Hash("x", -0.5f, "time", 0.5f, "easetype", "EaseOutQuad", "oncomplete", "SweaterMoveComplete", "oncompletetarget", gameObject));
		sweaterMoving = true;
	}
	
	public void SweaterMoveComplete() {
		sweaterMoved = true;
		sweaterMoving = false;
		photo.collider.enabled = true;
		sweater.collider.enabled = false;
	}

	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		camTarget.collider.enabled = false;
		if(!sweaterMoved)
			sweater.collider.enabled = true;
		// The photo is clickable only after the sweater has moved and until the photo is taken.
		if(sweaterMoved && !photoTaken)
			photo.collider.enabled = true;
	}
	
	public override void ExitCam () {
		photo.collider.enabled = false;
		sweater.collider.enabled = false;
	}
}
