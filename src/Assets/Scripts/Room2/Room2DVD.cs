/*
 * Runs a DVD-player puzzle. Remote buttons go through ButtonPress, which toggles power, opens or
 * closes the tray through Eject, or steps one of four displayed digits. Each digit change, and
 * each tray closing, calls TestDVDCombination. Solving needs the digits at 2, 0, 4, 5 with the
 * clock disk inserted; the television then shows its content, and an open tray is closed. The
 * trayMoving and buttonAnimating flags block overlapping iTween animations, and the oncomplete
 * callbacks DiskEjected and RemoteButtonComplete clear them.
 */
using UnityEngine;
using System.Collections.Generic;

public class Room2DVD : CamManager
{
	
	public Room2Television room2Television;
	
	public GameObject dvdTray; 
	
	public bool trayMoving;
	/// <summary>
	/// True while the tray is closed; Eject flips it when the movement starts, not when it ends.
	/// </summary>
	public bool diskIn;
	public bool powerOn;
	
	public bool buttonAnimating;
	/// <summary>
	/// The button being animated, kept so ReleaseRemoteButton can move the same object back out.
	/// </summary>
	private GameObject currentButton;
	public GameObject powerButton;
	
	public GameObject clockDisk;
	public bool clockDiskInserted;
	
	/// <summary>
	/// Indexes into digitTextureList; ButtonPress cycles each one through 0 to 9.
	/// </summary>
	public int digit1;
	public int digit2;
	public int digit3;
	public int digit4;
	
	public List<Texture> digitTextureList;
	public List<Texture> powerButtonList;
	
	public List<GameObject> digitPlaneList;
	
	public bool dvdSetCorrectly;
	
	/// <summary>
	/// Guards ExitCam so that, after solving, this view is removed from the manager list only once.
	/// </summary>
	public bool switchedToTVwhenWon;
	
	// Use this for initialization
	void Start ()
	{
		trayMoving = false;
		// The tray starts closed, so the first Eject opens it.
		diskIn = true;
		buttonAnimating = false;
		
		clockDisk.SetActive(false);
		clockDiskInserted = false;
		dvdTray.collider.enabled = false;
	
	    // Random starting digits; Random.Range with ints excludes the upper bound, so each is a
	    // valid index into digitTextureList.
	    digit1 = Random.Range(0,digitTextureList.Count);
		digit2 = Random.Range(0,digitTextureList.Count);
		digit3 = Random.Range(0,digitTextureList.Count);
		digit4 = Random.Range(0,digitTextureList.Count);
		digitPlaneList[0].renderer.material.SetTexture("_MainTex",digitTextureList[digit1]);
		digitPlaneList[1].renderer.material.SetTexture("_MainTex",digitTextureList[digit2]);
		digitPlaneList[2].renderer.material.SetTexture("_MainTex",digitTextureList[digit3]);
		digitPlaneList[3].renderer.material.SetTexture("_MainTex",digitTextureList[digit4]);
		
		dvdSetCorrectly = false;
		
		powerOn = false;
		// The display stays hidden until the power button turns it on.
		for(int i = 0; i < digitPlaneList.Count; i++)
		{
			digitPlaneList[i].SetActive(false);
		}
		
		switchedToTVwhenWon = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void ButtonPress(string buttonID, GameObject button)
	{
		// Ignores presses until the previous press-and-release animation has finished.
		if(buttonAnimating)
		{
			return;
		}
		
		// Pushes the button in; ReleaseRemoteButton moves it back on completion, and
		// RemoteButtonComplete then clears buttonAnimating.
		iTween.MoveBy(button,iTween.Hash("x",-0.02f,"time",0.1f,"easetype","Linear","oncomplete","ReleaseRemoteButton","oncompletetarget",this.gameObject));
		AudioController.Play("RemoteButton");
		buttonAnimating = true;
		currentButton = button;
		
		//EJECT BUTTON - TOGGLE ON AND OFF
		if(!dvdSetCorrectly)
		{
			if(buttonID == "eject")
			{
				// The tray only moves while the power is on.
				if(powerOn)
				{
					Eject();
				}
			}
			//POWER BUTTON - TURN ON AND OFF
			else if(buttonID == "power")
			{
				if(!powerOn)
				{
					powerButton.renderer.material.SetTexture("_MainTex",powerButtonList[1]);
					powerOn = true;
				}
				else
				{
					powerButton.renderer.material.SetTexture("_MainTex",powerButtonList[0]);
					powerOn = false;
				}
				
				// The digit planes follow the power state.
				for(int i = 0; i < digitPlaneList.Count; i++)
				{
					digitPlaneList[i].SetActive(powerOn);
				}
			}
			//DIGIT BUTTON UPDATE DIGIT DATA
			else
			{
				// With the power off, digit presses animate the button but skip the sound and the
				// digit change.
				if(!powerOn)
				{
					return;
				}
				
				AudioController.Play("DVDButton");
				
				if(buttonID == "1")
				{
					digit1 += 1;
					// Wraps after 9; for example, 9 becomes 10 and is reset to 0.
					if(digit1 > 9)
					{
						digit1 = 0;
					}
					digitPlaneList[0].renderer.material.SetTexture("_MainTex",digitTextureList[digit1]);
				}
				else if(buttonID == "2")
				{
					digit2 += 1;
					if(digit2 > 9)
					{
						digit2 = 0;
					}
					digitPlaneList[1].renderer.material.SetTexture("_MainTex",digitTextureList[digit2]);
				}
				else if(buttonID == "3")
				{
					digit3 += 1;
					if(digit3 > 9)
					{
						digit3 = 0;
					}
					digitPlaneList[2].renderer.material.SetTexture("_MainTex",digitTextureList[digit3]);
				}
				else if(buttonID == "4")
				{
					digit4 += 1;
					if(digit4 > 9)
					{
						digit4 = 0;
					}
					digitPlaneList[3].renderer.material.SetTexture("_MainTex",digitTextureList[digit4]);
				}
		
				TestDVDCombination();
			}
		}
	}
	
	public void TestDVDCombination()
	{
		// Once solved, later calls keep the solved state.
		if(dvdSetCorrectly)
		{
			return;
		}

		if(digit1 == 2 && digit2 == 0 && digit3 == 4 && digit4 == 5)
		{
			// Correct digits without the clock disk leave dvdSetCorrectly false, so a later press
			// or a tray closing retests.
			if(clockDiskInserted)
			{
				dvdSetCorrectly = true;
				AudioController.Play("DvdCorrect");
				
				int listCount = GameManager.instance.camManagersList.Count;
				// Switches the view to the television only when this manager is the last entry in
				// the camera manager list.
				if(GameManager.instance.camManagersList[listCount - 1] == this)
				{
					GameManager.instance.SwitchCam(room2Television);
				}
			
				room2Television.ShowDVDContent();
				
				// If the tray is still open when the puzzle is solved, Eject closes it.
				if(!diskIn) //make sure tray closes
				{
					Eject();
				}
			}
		}
		else
		{
			dvdSetCorrectly = false;
		}
	}
	
	public void ReleaseRemoteButton()
	{
		iTween.MoveBy(currentButton,iTween.Hash("x",0.02f,"time",0.1f,"easetype","Linear","oncomplete","RemoteButtonComplete","oncompletetarget",this.gameObject));
	}

	public void RemoteButtonComplete()
	{
		buttonAnimating = false;
	}
	
	public void Eject()
	{
		// A press while the tray is moving is dropped.
		if(trayMoving)
		{
			return;
		}
		
		AudioController.Play("DVDEject");
		
		if(diskIn)
		{
			// Opening slides the tray +1 on x over one second. The clickable collider depends on
			// the tray's contents: the disk if it is inserted, so it can be taken, or the empty
			// tray, so a disk can be put in.
			iTween.MoveBy(dvdTray,iTween.Hash("x",1.0f,"time",1.0f,"easetype","Linear","oncomplete","DiskEjected","oncompletetarget",this.gameObject));
			diskIn = false;
			if(clockDiskInserted)
			{
				clockDisk.collider.enabled = true;
				dvdTray.collider.enabled = false;
			}
			else
			{
				clockDisk.collider.enabled = false;
				dvdTray.collider.enabled = true;
			}
		}
		else
		{
			// Closing turns the tray collider off, and the disk collider too if the disk is
			// inside.
			iTween.MoveBy(dvdTray,iTween.Hash("x",-1.0f,"time",1.0f,"easetype","Linear","oncomplete","DiskEjected","oncompletetarget",this.gameObject));
			diskIn = true;
			dvdTray.collider.enabled = false;
			if(clockDiskInserted)
			{
				clockDisk.collider.enabled = false;
			}
		}
		trayMoving = true;
	}
	
	public void DiskEjected()
	{
		// Called when the tray finishes moving; a closed tray retests, so inserting the disk and
		// then closing the tray can complete the puzzle.
		trayMoving = false;
		if(diskIn)
		{
			TestDVDCombination();
		}
	}

	public void InsertClockDisk()
	{
		AudioController.Play("InsertClockDisk");
		// Does not move the tray; the disk appears in the open tray, and its collider takes over
		// from the tray's.
		clockDisk.SetActive(true);
		clockDisk.collider.enabled = true;
		clockDiskInserted = true;
		dvdTray.collider.enabled = false;
	}
	
	public void TakeClockDiskFromTray()
	{
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		// Leaves the disk in the tray when the inventory has no room.
		if(!myCam.flashUI.VerifyInventoryRoom())
		{
			return;
		}
		
		AudioController.Play("ClockDiskFromDVD");
		myCam.flashUI.GetItem("clockdisk");
		GameManager.instance.SwapCursor("pointer",true);
		clockDiskInserted = false;
		clockDisk.SetActive(false);
		// The empty tray can take the disk again.
		dvdTray.collider.enabled = true;
	}
	
	public override void MouseDown(){
		GameManager.instance.SwitchCam(this);
	}
		
	public override void EnterCam(){
		// Colliders are restored only while the tray is open, making the same choice as Eject.
		if(!diskIn)
		{
			if(!clockDiskInserted)
			{
				dvdTray.collider.enabled = true;
				clockDisk.collider.enabled = false;
			}
			else
			{
				dvdTray.collider.enabled = false;
				clockDisk.collider.enabled = true;
			}
		}
	}

	public override void ExitCam(){
		// The tray and disk are clickable only from this view.
		dvdTray.collider.enabled = false;
		clockDisk.collider.enabled = false;
		
		if(dvdSetCorrectly && !switchedToTVwhenWon)
		{
			GameManager.instance.RemoveFromManagerList(this);
			switchedToTVwhenWon = true;
		}
	}
}
