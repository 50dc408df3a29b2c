/*
 * Handles the floor view, where two pickaxe strikes break open the floor and a loose pick head can
 * be collected. HitFloor counts strikes in numFloorHits. The first strike shows cracks and hands
 * the pickaxe back to the inventory. The second removes the pickaxe, scatters the rock pieces and
 * reveals the coffin lock target. EnterCam and ExitCam toggle colliders based on that count and on
 * pickHeadTaken, and once the floor is broken, leaving the view removes it from the GameManager's
 * manager list.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room3Floor : CamManager 
{
	public Room3CoffinLock room3CoffinLock;
	public int numFloorHits;
	public ParticleSystem floorDust1;
	public ParticleSystem floorDust2;
	public GameObject floorCracks;
	public GameObject floorHole;
	public GameObject floorPickAxeTarget;
	public bool floorBroken;
	public List<GameObject> floorRockList;
	public GameObject pickHead;
	public bool pickHeadTaken;
	
	void Start() 
	{
		camTarget.collider.enabled = false;
		floorPickAxeTarget.collider.enabled = false;
		floorBroken = false;
		numFloorHits = 0;
		floorCracks.SetActive(false);
		// The coffin lock target stays hidden until the second strike exposes it.
		room3CoffinLock.camTarget.SetActive(false);
		pickHead.collider.enabled = false;
		for (int i = 0; i < floorRockList.Count; i++)
		{
			floorRockList[i].SetActive(false);
		}
		pickHeadTaken = false;
	}
	
	void Update() 
	{
		
	}
	
	public void PickUpPickHead()
	{	
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;		
		if (!camera.flashUI.VerifyInventoryRoom()) return;
		AudioController.Play("PickUpScrewdriver");
		camera.flashUI.GetItem("pickhead");
		pickHead.SetActive(false);
		pickHeadTaken = true;
	}
	
	public void HitFloor()
	{
		AudioController.Play("PickAxe1");
		floorDust1.Play();
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		numFloorHits++;
		// After the second strike the pickaxe target's collider is off, and EnterCam re-enables it
		// only while numFloorHits is below 2.
		if (numFloorHits == 1)
		{
			floorCracks.SetActive(true);
			camera.flashUI.ReturnInventoryItem();
		}
		if (numFloorHits == 2)
		{
			floorDust2.Play();
			AudioController.Play("PickAxe2");
			camera.flashUI.RemoveItem("pickaxe");
			floorPickAxeTarget.collider.enabled = false;
			floorHole.SetActive(false);
			floorCracks.SetActive(false);
			room3CoffinLock.camTarget.SetActive(true);
			room3CoffinLock.camTarget.collider.enabled = true;
			camTarget.SetActive(false);
			for (int i = 0; i < floorRockList.Count; i++)
			{
				floorRockList[i].SetActive(true);
				// Each rock gets a random local velocity, which TransformDirection converts to
				// world space. The int overload of Random.Range excludes its maximum, so x falls
				// in 3..14 and y in 3..7.
				floorRockList[i].rigidbody.velocity = transform.TransformDirection(new Vector3(Random.Range(3, 15), Random.Range(3, 8), Random.Range(-10, -15)));
			}
			floorBroken = true;
		}
	}
	
	public override void MouseDown()
	{
		GameManager.instance.SwitchCam(this);
	}
	
	public override void EnterCam()
	{
		if (numFloorHits < 2)
		{
			floorPickAxeTarget.collider.enabled = true;
		}
		else if (floorBroken)
		{
			room3CoffinLock.camTarget.collider.enabled = true;
		}
		if (!pickHeadTaken)
		{
			pickHead.collider.enabled = true;
		}
	}
	
	public override void ExitCam()
	{
		floorPickAxeTarget.collider.enabled = false;
		if (floorBroken)
		{
			GameManager.instance.RemoveFromManagerList(this);
		}
		pickHead.collider.enabled = false;
	}
}
