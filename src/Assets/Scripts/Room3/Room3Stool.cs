/*
 * Handles the stool, whose leg is sawn off and then picked up. Sawing consumes the saw and starts
 * several tweens and an animation. CutLegComplete runs when the leg's rotation ends and makes the
 * leg clickable. EnterCam uses legCut and legRemoved to restore the right colliders.
 */
using UnityEngine;

public class Room3Stool : CamManager {

	public GameObject bagCallout;
	public GameObject stoolCallout;
	public ParticleSystem sawdust;
	public bool legCut;
	public GameObject leg;
	public bool legRemoved;

	public GameObject rod1;
	public GameObject rod2;

	// Use this for initialization
	void Start () {
		bagCallout.collider.enabled = false;
		stoolCallout.collider.enabled = false;
		legCut = false;
		leg.collider.enabled = false;
		legRemoved = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CutStoolLeg() {
		AudioController.Play("SawLeg");
		// iTween multiplies RotateBy amounts by 360, so -0.1 tilts the leg by 36 degrees over one
		// second. Its oncomplete calls CutLegComplete on this object.
		iTween.RotateBy(leg, iTween.Hash("z", -0.1f, "time", 1f, "easetype", "Linear", "oncomplete", "CutLegComplete", "oncompletetarget", gameObject));
		stoolCallout.SetActive(false);
		legCut = true;
		sawdust.Play();

		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// The saw is removed as soon as the cut starts, before the leg has finished moving.
		myCam.flashUI.RemoveItem("saw");
		
		rod1.animation.Play();
		iTween.RotateBy(rod2, iTween.Hash("x", -0.1f, "time", 1f, "easetype", "Linear"));
		
	}

	public void CutLegComplete() {
		leg.collider.enabled = true;
		legCut = true;
	}
	
	public void PickUpLeg() {
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		if(!myCam.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		myCam.flashUI.GetItem("stoolleg");
		AudioController.Play("TakeLeg");
		leg.SetActive(false);
		legRemoved = true;
	}
	
	public override void MouseDown () {
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam () {
		bagCallout.collider.enabled = true;
		// The stool callout is available only until the leg is cut. The leg can be clicked after
		// the cut and until it is picked up.
		if(!legCut)
			stoolCallout.collider.enabled = true;
		if(legCut && !legRemoved)
			leg.collider.enabled = true;
	}
	
	public override void ExitCam () {
		bagCallout.collider.enabled = false;
		stoolCallout.collider.enabled = false;
		leg.collider.enabled = false;
	}
}
