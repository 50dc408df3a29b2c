/*
 * Handles the table view: when the poisoned pot is used here, it removes the "stovepot" item,
 * plays a pour sound, starts two poison particle systems and tells the photo to change. The coffee
 * cup callout can be clicked only while this view is active.
 */
using UnityEngine;

public class Room4Table : CamManager 
{
	public Room4Photo1 room4Photo1;

	public GameObject coffeeCupCallout;

	public ParticleSystem poisonCloud;
	public ParticleSystem poisonParticles;
	
	public bool poisonAdded;

	// Use this for initialization
	void Start () 
	{
		coffeeCupCallout.collider.enabled = false;
		
		// Emission is off at start, so nothing shows until AddPoison turns it on and plays both
		// systems.
		poisonCloud.enableEmission = false;
		poisonParticles.enableEmission = false;
		
		poisonAdded = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void AddPoison()
	{
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		camera.flashUI.RemoveItem("stovepot");
		
		AudioController.Play("PourPoison");
		poisonCloud.enableEmission = true;
		poisonParticles.enableEmission = true;
		poisonCloud.Play();
		poisonParticles.Play();
		
		// Pairs the poisoning with a change to the photo.
		room4Photo1.PoisonPicture();
		
		poisonAdded = true;
	}
	
	public override void MouseDown( )
	{
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam( )
	{
		coffeeCupCallout.collider.enabled = true;
	}
	
	public override void ExitCam( )
	{
		coffeeCupCallout.collider.enabled = false;	
	}
}
