/*
 * Central singleton that drives one scene: it keeps a stack of visited cameras, switches between
 * the main orbit camera and an item-inspection camera, gates input and tutorial steps, and matches
 * dragged inventory items against whatever the pointer ray hits. Other scripts reach it through
 * the static instance and call SwitchCam/RewindCam, InspectObject/CloseInspectObject,
 * TestItemCollision and the Lock/UnlockInterface pair. Shared state lives in gameState ("menu",
 * "game" or "inspect"), inputEnabled, tutorialIndex and camManagersList, and most public calls
 * check these before acting. Progress and the purchase flag persist in PlayerPrefs under keys
 * "level0" to "level8" and "level99", and UpdateUIProgress pushes them to the UI.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameManager : MonoBehaviour {
	/// <summary>
	/// Set in Awake to the first instance that wakes; any later duplicate destroys its own game
	/// object, so callers always reach the first one.
	/// </summary>
	public static GameManager instance {get; private set;}
	
	/// <summary>
	/// While true, Update, SwitchCam, RewindCam, InspectObject and CloseInspectObject only allow
	/// the action that the current tutorialIndex expects.
	/// </summary>
	public bool tutorialRunning;
	/// <summary>
	/// Current tutorial step; TutorialAction advances it by one, and reaching 17 schedules the end
	/// of the tutorial.
	/// </summary>
	public int tutorialIndex;
	public Camera mainCam;
	public Camera inspectCam;
    /// <summary>
    /// Used as a stack of entered cameras: SwitchCam pushes, RewindCam pops, and the last entry is
    /// the camera currently shown. An empty list means the view is back at the room's root.
    /// </summary>
    public List<CamManager> camManagersList;
    /// <summary>
    /// Holds "menu", "game" or "inspect" in the shown code; Start overwrites this initial value
    /// with "menu".
    /// </summary>
    public string gameState 		= "game";
    /// <summary>
    /// Filled in Start with every scene object that carries an InspectItemManager; InspectObject
    /// shows one of them and hides the rest.
    /// </summary>
    public List<GameObject> inspectableItemList;
    /// <summary>
    /// Camera targets of root CamManagers, gathered in Start, whose colliders are switched off
    /// while a sub-camera is active and on again once the stack empties.
    /// </summary>
    public List<GameObject> rootHotSpotList;
   
	public TBOrbitBookmark startBookmark;
    public CamManager currentCam;
    public CamManager previousCam;

	/// <summary>
	/// Remembers that HideMainCam hid the inspect camera, so ShowMainCam brings that camera back
	/// instead of the main one.
	/// </summary>
	public bool lastStateInspect		= false;
	
	// Sound Stuff
	public string ambientGroup;
	
	public string loopingBackground;
	/// <summary>
	/// Master input gate checked by SwitchCam and RewindCam; LockInterface clears it and
	/// UnlockInterface sets it.
	/// </summary>
	public bool inputEnabled;
    
    public Texture2D cursorMagnify;
    public Texture2D cursorPointer;
    public Texture2D cursorInteract;
    private Vector2 cursorHotSpot 	= Vector2.zero;
    
    public Vector3 clickLoc;
	private GameObject clickedObj;

	/// <summary>
	/// Name of the sound played once in Start.
	/// </summary>
	public string ambientLoopName;
	/// <summary>
	/// Seconds since the last random ambience sound; only grows while gameState is "game".
	/// </summary>
	public float sfxTimer;
	/// <summary>
	/// Delay before the next ambience sound, re-rolled after each one to a value from 1.5 to 6.4
	/// seconds.
	/// </summary>
	public float sfxTimerMax;
    
    // Inspect item
    private int inspectItemIndex 	= 0;
    /// <summary>
    /// Reset to false in Start.
    /// </summary>
    public bool levelComplete;
    
    // for frame rate monitoring
    public float framesPerSecond;

    // for locking cams from switching - can't rotate main cam in inspect
    public bool camLock = false;
    
    /// <summary>
    /// Radius of the sphere cast that OnZoomCheckTarget sends from the screen centre once the orbit
    /// camera reaches its zoom limit.
    /// </summary>
    public float zoomSphereCastRadius = 8F;
    

    /// <summary>
    /// Singleton guard: a second GameManager destroys its own game object and returns before it can
    /// replace instance.
    /// </summary>
    void Awake() {
        if (instance != null && instance != this) {
            Destroy(gameObject);
            return;
        }
        instance = this;
        print("awake");

        // Requests a frame rate of 40 for the whole application.
        Application.targetFrameRate = 40;
	}
        
    // Use this for initialization
    void Start () {
		// Starts the ambient loop once per scene start; the random one-shot sounds come later from
		// Update.
		AudioController.Play(ambientLoopName);

		// Start main loop for testing framerates
        StartCoroutine(FPS());

        // The scene opens in "menu", so the ambience timer in Update and RewindCam stay idle until
        // SetState("game") is called.
        gameState = "menu";

        // The recognizers enabled here are disabled again by LockInterface at the end of Start, so
        // after Start drag input stays off until UnlockInterface runs.
        DragRecognizer[] drg = MonoBehaviour.FindObjectsOfType(typeof(DragRecognizer)) as DragRecognizer[];
        foreach (DragRecognizer dg in drg) {
            dg.enabled = true;
        }
        
        inspectItemIndex	= 0;
        // Scans every active GameObject once; root cameras give their targets to rootHotSpotList
        // and inspectable items go into inspectableItemList.
        Object[] all = FindObjectsOfType(typeof(GameObject));
        foreach ( GameObject _obj in all ){

            CamManager cm = _obj.GetComponent<CamManager>();
            // Only root cameras count, because their targets are the hotspots that must be toggled
            // as the camera stack empties and fills.
            if(cm != null && cm.isRootCam ) {
                rootHotSpotList.Add(cm.camTarget);
            }

            InspectItemManager itemManager =  _obj.GetComponent<InspectItemManager>();
            if(itemManager != null) {
                // Items are added without a duplicate check, so this scan should run only once per
                // instance.
                inspectableItemList.Add( _obj );
                _obj.SetActive(true);
            }
		}
        
        tutorialIndex = 0;
        
        levelComplete			= false;
        
        // Input starts locked; something must call UnlockInterface before SwitchCam or RewindCam
        // will do anything.
        LockInterface();
        camLock = false;
        
        // First ambience sound comes roughly two seconds after the scene starts, since sfxTimer
        // counts up from 0.
        sfxTimerMax = Time.deltaTime + 2;

	}

	/// <summary>
	/// Starts the level music and the looping earthquake sound through the audio controller.
	/// </summary>
	public void PlayGameSoundLoops() {
		print("PLAY GAME SOUND LOOPS IN GAME MANAGER");
		AudioController.PlayMusic("Level1");
		AudioController.Play("Earthquake");
	}
	
	void Update() {
		// Two tutorial steps end on a camera rotation instead of a click, so they are polled here
		// each frame.
		if(tutorialRunning) {
			if(tutorialIndex == 0) { // check for 'look right' start
				TBOrbit ro = mainCam.GetComponent<TBOrbit>();
				float _yaw = ro.yaw;
				// && binds tighter than ||, so this passes when yaw is strictly between 100 and
				// 190, or strictly between -240 and -180; for example yaw 150 or -200 advances the
				// step, while yaw 90 does not.
				if( _yaw < 190 && _yaw > 100 || _yaw < -180 && _yaw > -240)  {
					TutorialAction();	
				}
			} 
			
			// Step 8 watches the inspect camera; a yaw below -300 or above -10 advances it, for
			// example -5 passes and -150 does not.
			if(tutorialIndex == 8) {
				TBOrbit ro = inspectCam.GetComponent<TBOrbit>();
				if( ro.yaw < -300 || ro.yaw > -10) {
					TutorialAction();	
				}
			} 
		}
		
		
		// Random ambience: the timer adds frame time, and once it reaches sfxTimerMax one sound
		// plays, the timer resets to 0 and a new delay is drawn.
		if(gameState == "game") {
			sfxTimer += Time.deltaTime;
			if(sfxTimer >= sfxTimerMax) {
				if(gameState != "game") {
					return;
				} 
			
				AudioController.Play("RoomAmbience");
				print("NOISE FIRED!!!!!!!!!!!!!!!!!!!!!!!!!!!");
				sfxTimer = 0;
				// With float arguments Random.Range can return either end, so the gap between
				// sounds stays within 1.5 to 6.4 seconds.
				sfxTimerMax = Random.Range(1.5f, 6.4f);
			}
		}
	}
    
    
    /// <summary>
    /// Maps a menu slot to a scene number and loads the scene named with that number; for example n
    /// = 1 gives scene number 6 and n = 4 gives 2. Any n outside 0 to 6 throws
    /// IndexOutOfRangeException.
    /// </summary>
    public void LoadLevel(int n) {
        print("attempt to load level " + n + " in game manager");
            int[] levelArray = new int[] {0, 6, 4, 5, 2, 3, 1};
            string levelStr = "Hellevator " + levelArray[n];
            // The mapped number is saved on the persistent initializer so that ShowHintCallout and
            // ShowHint can tell which room is loaded.
            GameInitializer.instance.levelNumLoaded = levelArray[n];
         Application.LoadLevel(levelStr);
    }
    
    /// <summary>
    /// Lets other scripts switch between "menu", "game" and "inspect"; no value is checked.
    /// </summary>
    public void SetState(string state){
        gameState = state;
    }
    /// <summary>
    /// Re-enables the colliders of all root hotspots; entries that are null or destroyed are
    /// skipped because the Unity object test is false for them.
    /// </summary>
    public void EnableCamHotSpots() {
        print("root hotspots enabled");
        for(int i = 0; i < rootHotSpotList.Count; i++) {
            if(rootHotSpotList[i]) {
                rootHotSpotList[i].collider.enabled = true;
            }
        }
    }
    
    
    /// <summary>
    /// Turns off the root hotspot colliders so they cannot be clicked while a sub-camera is active.
    /// </summary>
    public void DisableCamHotSpots() {
        for(int i = 0; i < rootHotSpotList.Count; i++) {
            if(rootHotSpotList[i]) {
                rootHotSpotList[i].collider.enabled = false;
            }
        }
    }
    
    /// <summary>
    /// Moves the view to cam and pushes it on the camera stack after the previous top camera exits.
    /// Afterwards input is locked again until UnlockInterface runs.
    /// </summary>
    public void SwitchCam(CamManager cam){
        if(!inputEnabled) {
            return;
        }
        
        // if tutor running, check these cases only
        if(tutorialRunning) {
            if(tutorialIndex == 0) {
                return;
            }
            
            if(tutorialIndex == 1) {
                if(cam.name != "_Cam_Monitor") {
                    return;
                }
            } else 
            if(tutorialIndex == 4) {
                if(cam.name != "_Cam_Pillow") {
                    return;
                }
            }else 
            if(tutorialIndex == 11) {
                if(cam.name != "_Cam_Floor") {
                    return;
                }
            }  
        }
        
        TBOrbit camRot = mainCam.GetComponent<TBOrbit>();
		TBOrbit nextRot = cam.myCam.GetComponent<TBOrbit>();
  
        // Only the top camera exits; cameras deeper in the stack stay entered as parents so
        // RewindCam can walk back through them.
        if (camManagersList.Count > 0) {
            CamManager oldCam = camManagersList[camManagersList.Count -1];
            oldCam.ExitCam();
        }
        
        // Stops the main camera's animation while a sub-camera is in use; RewindCam plays it again
        // once the stack is empty.
        Camera.main.animation.Stop();
        camManagersList.Add(cam);
        
        // Hands the main orbit controller the target camera's orbit so it moves toward that view.
        camRot.Trigger(nextRot);
        DisableCamHotSpots();
        cam.EnterCam();
        LockInterface();
     
    }
    /// <summary>
    /// Steps back one level: the top camera exits, its parentCam is entered, and the stack is
    /// popped.
    /// </summary>
    public void RewindCam(){
        
		// camLock stops rewinding while the main camera must not move, as in inspect mode.
		if(!inputEnabled || camLock) {
			return;
		}

	
        if(tutorialRunning) {
            print ("tutorial running inside rewind cam");
            // While the tutorial runs, rewinding is allowed only at steps 3, 10 and 16.
            if(tutorialIndex != 3 && tutorialIndex != 10 && tutorialIndex != 16) {
                return;
            }
        }
        
        // Don't allow rewind after level is complete - crashes
		if(camManagersList.Count == 0 || gameState != "game") {
            print("camManagersList.count == 0 or gamestate != game");
			return;
		}
		
        // This local hides the field of the same name, so the currentCam field is left unchanged.
        CamManager currentCam		= camManagersList[camManagersList.Count - 1];
        // The top camera must have parentCam set; if it is null, the myCam access below throws.
        CamManager myPreviousCam 	= currentCam.parentCam;
        print("previous cam = " + myPreviousCam);
		TBOrbit camRot = mainCam.GetComponent<TBOrbit>();
		TBOrbit nextRot = myPreviousCam.myCam.GetComponent<TBOrbit>();
		camRot.Trigger(nextRot);

        currentCam.ExitCam();
        myPreviousCam.EnterCam();
        if(camManagersList.Count > 0) {
            camManagersList.RemoveAt(camManagersList.Count -1);
        }
        
        // Back at the root: the idle camera animation resumes and the root hotspots become
        // clickable again.
        if(camManagersList.Count == 0) {
            Camera.main.animation.Play();
            EnableCamHotSpots();    
        }
		LockInterface();
        
	}
	
	/// <summary>
	/// Removes every occurrence of cam from the stack; walking backward keeps RemoveAt from
	/// shifting entries not yet checked, so back-to-back duplicates are all found.
	/// </summary>
	public void RemoveFromManagerList( CamManager cam) {
		
		for(int i= camManagersList.Count - 1; i >= 0; i--) {
			if(camManagersList[i] == cam) {
				camManagersList.RemoveAt(i);
			}
		}		
	}
	
	/// <summary>
	/// Clears the input gate and disables every active DragRecognizer in the scene; UnlockInterface
	/// is its exact reverse.
	/// </summary>
	public void LockInterface() {
		print("lock interface");
		inputEnabled = false;	
		
		DragRecognizer[] drg = MonoBehaviour.FindObjectsOfType(typeof(DragRecognizer)) as DragRecognizer[];
        foreach (DragRecognizer dg in drg) {
            dg.enabled = false;
        }
        
	}

	/// <summary>
	/// Sets the input gate and re-enables every active DragRecognizer; FindObjectsOfType returns
	/// only active objects, so recognizers on inactive objects keep their state.
	/// </summary>
	public void UnlockInterface() {
		inputEnabled = true;	
		
		DragRecognizer[] drg = MonoBehaviour.FindObjectsOfType(typeof(DragRecognizer)) as DragRecognizer[];
        foreach (DragRecognizer dg in drg) {
            dg.enabled = true;
        }
	}
    
    /// <summary>
    /// Hides whichever view is showing and records in lastStateInspect whether it was the inspect
    /// camera, so ShowMainCam can restore the same view.
    /// </summary>
    public void HideMainCam() {
        
        if(inspectCam == null) {
            return;
        }
        
        if(inspectCam.enabled) {
            print("hide inspect cam");
            lastStateInspect = true;
            inspectCam.enabled = false;
        } else {
            print("hide main cam");
            // Camera.main finds only an enabled camera tagged MainCamera; if none is found, the
            // object named "CrashCam" is deactivated instead.
            if(Camera.main != null) {
                Camera.main.enabled = false;
            } else {
                GameObject.Find("CrashCam").SetActive(false);
                
            }
        }   
    }
    
    /// <summary>
    /// Undoes HideMainCam: either restores the inspect camera and puts gameState back to "inspect",
    /// or re-enables the tagged main camera.
    /// </summary>
    public void ShowMainCam() {
        if(lastStateInspect) {
            print ("show inspect cam");
            lastStateInspect = false;
            inspectCam.enabled = true;
            gameState = "inspect";
        } else {
            print("show main cam");
            // Looks the camera up by tag, because Camera.main would not return it while it is
            // disabled.
            GameObject.FindWithTag("MainCamera").camera.enabled = true;  
        }     
    }
    
	/// <summary>
	/// Called when a dragged inventory item is released: it casts a ray from the pointer through
	/// the active camera and acts on the item name paired with the tag of what was hit. A miss, or
	/// a pair that is not listed, returns the item to the inventory.
	/// </summary>
	public void TestItemCollision(string itemName) {
        
		Ray ray;
		// Outside inspect mode the ray comes from the tagged main camera, and in inspect mode from
		// the inspect camera.
		if(gameState != "inspect") {
            ray = GameObject.FindWithTag("MainCamera").camera.ScreenPointToRay(Input.mousePosition);
        }else {
            ray = inspectCam.ScreenPointToRay(Input.mousePosition);
        }
        
        MyCamera myC = MonoBehaviour.FindObjectOfType(typeof(MyCamera)) as MyCamera;         
        RaycastHit hit;
		// Only colliders within 45 units of the camera count as hits.
		if (Physics.Raycast(ray, out hit, 45)) {
                
			GameObject o = hit.transform.gameObject;
            
            print ("itemname = " + itemName);
            print ("name = " + o.name);
            print ("tag = " + o.tag);
            // The first matching name and tag pair wins. Most pairs take the item from the
            // inventory after calling the room script, while some leave the item's fate to that
            // script.
            if(itemName == "wrench" && o.tag == "BedBolt") {
                Room1BedBolt myScript = MonoBehaviour.FindObjectOfType(typeof(Room1BedBolt)) as Room1BedBolt;  
                myScript.TestBedBoltClick();
                Room1Ring1 myScript2 = MonoBehaviour.FindObjectOfType(typeof(Room1Ring1)) as Room1Ring1; 
                // The wrench is used on two bolts and is taken only once the ring bolt is also
                // removed; otherwise it goes back so it can be used on the other bolt.
                if(myScript2.boltRemoved) {
                    myC.flashUI.RemoveItem("wrench");
                } else {
                    myC.flashUI.ReturnInventoryItem();    
                }               
            } else 
            if(itemName == "weight" && o.tag == "CellLever") {
                Room1Lever myScript = MonoBehaviour.FindObjectOfType(typeof(Room1Lever)) as Room1Lever;  
                myScript.InsertWeight();
                myC.flashUI.RemoveItem("weight");
            } else 
            if(itemName == "lightbulb" && o.tag == "LightBulb") {
                LightbulbManager myScript = MonoBehaviour.FindObjectOfType(typeof(LightbulbManager)) as LightbulbManager;  
                myScript.AttachBulb();
                myC.flashUI.RemoveItem("lightbulb");
            }  else 
			if(itemName == "bucket" && o.tag == "Sink") {
                Room1Sink myScript = MonoBehaviour.FindObjectOfType(typeof(Room1Sink)) as Room1Sink;  
                myScript.BucketToSink();
                myC.flashUI.RemoveItem("bucket");
            } else 
			if(itemName == "mouse" && o.tag == "MouseHoleA") {
                Room1MouseHoleA myScript = MonoBehaviour.FindObjectOfType(typeof(Room1MouseHoleA)) as Room1MouseHoleA;  
                myScript.MouseToFloor();
                myC.flashUI.RemoveItem("mouse");
            } else
			if(itemName == "mousewindingkey" && o.tag == "MouseHoleA") {
                Room1MouseHoleA myScript = MonoBehaviour.FindObjectOfType(typeof(Room1MouseHoleA)) as Room1MouseHoleA;  
                myScript.MouseToFloor();
                myC.flashUI.RemoveItem("mousewindingkey");
            } else 
			if(itemName == "mouse" && o.tag == "MouseHoleB") {
                Room1MouseHoleB myScript = MonoBehaviour.FindObjectOfType(typeof(Room1MouseHoleB)) as Room1MouseHoleB;  
                myScript.MouseToFloor();
                myC.flashUI.RemoveItem("mouse");
            } else 
			if(itemName == "mouse" && o.tag == "MouseHoleC") {
                Room1MouseHoleC myScript = MonoBehaviour.FindObjectOfType(typeof(Room1MouseHoleC)) as Room1MouseHoleC;  
                myScript.MouseToFloor();
                myC.flashUI.RemoveItem("mouse");
            }  else 
			if(itemName == "mousewindingkey" && o.tag == "MouseHoleC") {
                Room1MouseHoleC myScript = MonoBehaviour.FindObjectOfType(typeof(Room1MouseHoleC)) as Room1MouseHoleC;  
                myScript.MouseToFloor();
                myC.flashUI.RemoveItem("mousewindingkey");
            } else 
			if(itemName == "mouse" && o.tag == "MouseHoleD") {
                Room1MouseHoleD myScript = MonoBehaviour.FindObjectOfType(typeof(Room1MouseHoleD)) as Room1MouseHoleD;  
                myScript.MouseToFloor();
                myC.flashUI.RemoveItem("mouse");
            } else 
			if(itemName == "mousewindingkey" && o.tag == "MouseHoleD") {
                Room1MouseHoleD myScript = MonoBehaviour.FindObjectOfType(typeof(Room1MouseHoleD)) as Room1MouseHoleD;  
                myScript.MouseToFloor();
                myC.flashUI.RemoveItem("mousewindingkey");
            } else
            if(itemName == "coin" && o.tag == "DrainBolt") {
                // This pair removes no item here, so the coin stays taken from the inventory
                // unless the called script handles it.
                Room1DrainFloor myScript = MonoBehaviour.FindObjectOfType(typeof(Room1DrainFloor)) as Room1DrainFloor;  
                myScript.RemoveBolt();
            } else
            if(itemName == "lockpick" && o.tag == "DrainBoxLock") {
                Room1RouterBoxLock myScript = MonoBehaviour.FindObjectOfType(typeof(Room1RouterBoxLock)) as Room1RouterBoxLock;  
                myScript.UnlockBox();
                myC.flashUI.RemoveItem("lockpick");
            } else
			if(itemName == "button" && o.tag == "ElevatorButton") {
                Room1ControlPanel myScript = MonoBehaviour.FindObjectOfType(typeof(Room1ControlPanel)) as Room1ControlPanel;  
                myScript.InsertElevatorButton();
                myC.flashUI.RemoveItem("button");
            } else
            if(itemName == "windingkey" && o.tag == "MouseKeyHole") {
                Room1InspectMouse myScript = MonoBehaviour.FindObjectOfType(typeof(Room1InspectMouse)) as Room1InspectMouse;  
                myScript.InsertWindingKey();
                myC.flashUI.RemoveItem("windingkey");
            }  else
            if(itemName == "wrench" && o.tag == "RingBolt") {
                Room1Ring1 myScript = MonoBehaviour.FindObjectOfType(typeof(Room1Ring1)) as Room1Ring1;  
                myScript.RemoveBolt();
                
                Room1BedBolt myScript2 = MonoBehaviour.FindObjectOfType(typeof(Room1BedBolt)) as Room1BedBolt;  
                // Mirror of the bed bolt case: the wrench is taken only when the bed bolt is
                // already unlocked, otherwise it is returned.
                if(myScript2.boltUnlocked) {
                    myC.flashUI.RemoveItem("wrench");
                } else {
                    myC.flashUI.ReturnInventoryItem();    
                }
            } else
			if(itemName == "match" && o.tag == "Matchbook") {
                Room2InspectMatchbook myScript = MonoBehaviour.FindObjectOfType(typeof(Room2InspectMatchbook)) as Room2InspectMatchbook;  
                myScript.LightMatch();
			} else
			if(itemName == "hook" && o.tag == "CaneHook") {
                Room2InspectCane myScript = MonoBehaviour.FindObjectOfType(typeof(Room2InspectCane)) as Room2InspectCane;  
                myScript.InsertHook();
                myC.flashUI.RemoveItem("hook");
            } else
			if(itemName == "cane" && o.tag == "CaneCeilingFan") {
                CeilingFanManager myScript = MonoBehaviour.FindObjectOfType(typeof(CeilingFanManager)) as CeilingFanManager;  
                myScript.PullFanChain();
            } else
			if(itemName == "matchlit" && o.tag == "FireplaceLog") {
                Room2Fireplace myScript = MonoBehaviour.FindObjectOfType(typeof(Room2Fireplace)) as Room2Fireplace;  
                myScript.LightFire();
                myC.flashUI.RemoveItem("matchlit");
            } else
            if(itemName == "battery" && o.tag == "RemoteBattery") {
                Room2InspectRemote myScript = MonoBehaviour.FindObjectOfType(typeof(Room2InspectRemote)) as Room2InspectRemote;  
                myScript.InsertBattery();
            } else
            if(itemName == "clockdisk" && o.tag == "DVDTray") {
                Room2DVD myScript = MonoBehaviour.FindObjectOfType(typeof(Room2DVD)) as Room2DVD;  
                myScript.InsertClockDisk();
                myC.flashUI.RemoveItem("clockdisk");
            } else
            if(itemName == "brick" && o.tag == "WindowPane") {
                Room2Window myScript = MonoBehaviour.FindObjectOfType(typeof(Room2Window)) as Room2Window;  
                myScript.SmackWindow();
            } else
			if(itemName == "glass" && o.tag == "Template") {
                Room2InspectTemplate myScript = MonoBehaviour.FindObjectOfType(typeof(Room2InspectTemplate)) as Room2InspectTemplate;  
                // Passes the hit object itself, so the handler knows which template piece was
                // struck.
                myScript.CutTemplate(o);
            } else
            if(itemName == "template" && o.tag == "EmptyControlPanel") {
                Room2ElevatorControls myScript = MonoBehaviour.FindObjectOfType(typeof(Room2ElevatorControls)) as Room2ElevatorControls;  
                myScript.TemplateToWall();
                
            }else
            if(itemName == "spraycan" && o.tag == "EmptyControlPanel") {
                Room2ElevatorControls myScript = MonoBehaviour.FindObjectOfType(typeof(Room2ElevatorControls)) as Room2ElevatorControls;  
                myScript.SprayPaint();
            }else
            if(itemName == "glass" && o.tag == "BookLatch") {
                Room2MantleLeft myScript = MonoBehaviour.FindObjectOfType(typeof(Room2MantleLeft)) as Room2MantleLeft;  
                myScript.CutBookLatch();
            }  else
            if(itemName == "fuse1" && o.tag == "Fuses") {
                Room3FuseManager myScript = MonoBehaviour.FindObjectOfType(typeof(Room3FuseManager)) as Room3FuseManager;  
                myScript.AddFuse(1);
            }  else
            if(itemName == "fuse2" && o.tag == "Fuses") {
                Room3FuseManager myScript = MonoBehaviour.FindObjectOfType(typeof(Room3FuseManager)) as Room3FuseManager;  
                myScript.AddFuse(2);
            }  else
            if(itemName == "fuse3" && o.tag == "Fuses") {
                Room3FuseManager myScript = MonoBehaviour.FindObjectOfType(typeof(Room3FuseManager)) as Room3FuseManager;  
                myScript.AddFuse(3);
            }  else
            if(itemName == "boxcutter" && o.tag == "CardboardBox") {
                Room3Box myScript = MonoBehaviour.FindObjectOfType(typeof(Room3Box)) as Room3Box;  
                myScript.OpenBox();
			} else
            if(itemName == "stoolleg" && o.tag == "PickTop") {
                // Resources.FindObjectsOfTypeAll also finds inactive objects, so the pick-axe
                // script is found even when its inspect object is hidden; the first result is
                // used.
                Room3InspectPickAxe[] myScripts = Resources.FindObjectsOfTypeAll(typeof(Room3InspectPickAxe)) as Room3InspectPickAxe[];  
                myScripts[0].CombinePickParts();
                
                
            } else 
            if(itemName == "pickhead" && o.tag == "StoolLeg") {
                // The same merge runs from either side, whether the stool leg is dropped on the
                // pick head or the pick head on the leg.
                Room3InspectPickAxe[] myScripts = Resources.FindObjectsOfTypeAll(typeof(Room3InspectPickAxe)) as Room3InspectPickAxe[];  
                myScripts[0].CombinePickParts();
                
            } else 
            if(itemName == "screwdriver" && o.tag == "PaintCan") {
                Room3PaintCan myScript = MonoBehaviour.FindObjectOfType(typeof(Room3PaintCan)) as Room3PaintCan;  
                myScript.OpenCan();
            }else 
            if(itemName == "cleaner" && o.tag == "Rag") {
                Room3InspectRag myScript = MonoBehaviour.FindObjectOfType(typeof(Room3InspectRag)) as Room3InspectRag;  
                myScript.ApplyCleaner();
            }else 
            if(itemName == "rag" && o.tag == "CleanerLid") {
                Room3InspectCleaner myScript = MonoBehaviour.FindObjectOfType(typeof(Room3InspectCleaner)) as Room3InspectCleaner;  
                myScript.ApplyRag();
            } else
            if(itemName == "cleaner" && o.tag == "FreezerGunk") {
                Room3FreezerMess myScript = MonoBehaviour.FindObjectOfType(typeof(Room3FreezerMess)) as Room3FreezerMess;  
                myScript.ApplyCleaner();
            } else 
            if(itemName == "oilcan" && o.tag == "Vice") {
                Room3Vice myScript = MonoBehaviour.FindObjectOfType(typeof(Room3Vice)) as Room3Vice;  
                myScript.ApplyCleaner();
            } else 
            if(itemName == "benchwrench" && o.tag == "CleanerLid") {
                Room3InspectCleaner myScript = MonoBehaviour.FindObjectOfType(typeof(Room3InspectCleaner)) as Room3InspectCleaner;  
                myScript.RemoveCap();
            } else 
            if(itemName == "wheel" && o.tag == "FreezerWheel") {
                Room3Wheel myScript = MonoBehaviour.FindObjectOfType(typeof(Room3Wheel)) as Room3Wheel;  
                myScript.AddWheel();
            } else 
            if(itemName == "saw" && o.tag == "StoolLeg") {
                Room3Stool myScript = MonoBehaviour.FindObjectOfType(typeof(Room3Stool)) as Room3Stool;  
                myScript.CutStoolLeg();
            } else 
            if(itemName == "baseball" && o.tag == "TopShelf") {
                Room3TopShelf myScript = MonoBehaviour.FindObjectOfType(typeof(Room3TopShelf)) as Room3TopShelf;  
                myScript.ThrowBaseball();
            } else 
            if(itemName == "pickaxe" && o.tag == "CementFloor") {
                Room3Floor myScript = MonoBehaviour.FindObjectOfType(typeof(Room3Floor)) as Room3Floor;  
                myScript.HitFloor();
            } else 
            if(itemName == "padlockkey" && o.tag == "PadlockKey") {
                Room3FreezerLock myScript = MonoBehaviour.FindObjectOfType(typeof(Room3FreezerLock)) as Room3FreezerLock;  
                myScript.InsertKey();
            } else 
            if(itemName == "jawbone" && o.tag == "SkeletonJaw") {
                Room3CoffinLock myScript = MonoBehaviour.FindObjectOfType(typeof(Room3CoffinLock)) as Room3CoffinLock;  
                myScript.InsertJaw();
            } else 
            if(itemName == "screwdriver" && o.tag == "FreezerIce") {
                Room3FreezerRight myScript = MonoBehaviour.FindObjectOfType(typeof(Room3FreezerRight)) as Room3FreezerRight;  
                myScript.BreakIce();
            } else 
			if(itemName == "rag" && o.tag == "FreezerGunk") {
                Room3FreezerMess myScript = MonoBehaviour.FindObjectOfType(typeof(Room3FreezerMess)) as Room3FreezerMess;  
                myScript.CleanMess();
            } else 
            if(itemName == "handlever" && o.tag == "ElevatorLever") {
                Room3ElevatorLever myScript = MonoBehaviour.FindObjectOfType(typeof(Room3ElevatorLever)) as Room3ElevatorLever;  
                myScript.AddLever();
            } else 
            if(itemName == "puzzkey1" && o.tag == "PuzzleBoxLid") {
                Room3InspectPuzzleBox myScript = MonoBehaviour.FindObjectOfType(typeof(Room3InspectPuzzleBox)) as Room3InspectPuzzleBox;  
                myScript.InsertPuzzleKey(1);
            } else 
            if(itemName == "puzzkey2" && o.tag == "PuzzleBoxLid") {
                Room3InspectPuzzleBox myScript = MonoBehaviour.FindObjectOfType(typeof(Room3InspectPuzzleBox)) as Room3InspectPuzzleBox;  
                myScript.InsertPuzzleKey(2);
            } else 
            if(itemName == "recipeboxkey" && o.tag == "RecipeBoxKey") {
                Room4InspectRecipeBox myScript = MonoBehaviour.FindObjectOfType(typeof(Room4InspectRecipeBox)) as Room4InspectRecipeBox;  
                myScript.InsertKey();
            } else 
            if(itemName == "paperscrap" && o.tag == "FreezerDoor") {
                Room4Freezer myScript = MonoBehaviour.FindObjectOfType(typeof(Room4Freezer)) as Room4Freezer;  
                myScript.AddPaperScrap();
            } else 
            if(itemName == "cupboardkey" && o.tag == "CupboardLock") {
                Room4AboveSink myScript = MonoBehaviour.FindObjectOfType(typeof(Room4AboveSink)) as Room4AboveSink;  
                myScript.InsertKey();
            } else 
            if(itemName == "canopener" && o.tag == "SoupCanLid") {
                Room4InspectSoup myScript = MonoBehaviour.FindObjectOfType(typeof(Room4InspectSoup)) as Room4InspectSoup;  
                myScript.OpenCan();
            } else 
            if(itemName == "sprig" && o.tag == "Pan") {
                Room4StoveTop myScript = MonoBehaviour.FindObjectOfType(typeof(Room4StoveTop)) as Room4StoveTop;  
                // Each ingredient drop on the pan passes its own name to the stove; the soup can
                // passes "soup", not its item name.
                myScript.AddIngredient("sprig");
            } else 
            if(itemName == "lemon" && o.tag == "Pan") {
                Room4StoveTop myScript = MonoBehaviour.FindObjectOfType(typeof(Room4StoveTop)) as Room4StoveTop;  
                myScript.AddIngredient("lemon");
            } else 
            if(itemName == "cookedmeat" && o.tag == "Pan") {
                Room4StoveTop myScript = MonoBehaviour.FindObjectOfType(typeof(Room4StoveTop)) as Room4StoveTop;  
                myScript.AddIngredient("cookedmeat");
            } else 
            if(itemName == "soupcan" && o.tag == "Pan") {
                Room4StoveTop myScript = MonoBehaviour.FindObjectOfType(typeof(Room4StoveTop)) as Room4StoveTop;  
                myScript.AddIngredient("soup");
            } else 
            if(itemName == "rawmeat" && o.tag == "Microwave") {
                Room4Microwave myScript = MonoBehaviour.FindObjectOfType(typeof(Room4Microwave)) as Room4Microwave;  
                myScript.InsertMeat();
            } else 
            if(itemName == "sprout" && o.tag == "Pan") {
                Room4StoveTop myScript = MonoBehaviour.FindObjectOfType(typeof(Room4StoveTop)) as Room4StoveTop;  
                myScript.AddIngredient("sprout");
            } else 
            if(itemName == "potholder" && o.tag == "Pan") {
                Room4StoveTop myScript = MonoBehaviour.FindObjectOfType(typeof(Room4StoveTop)) as Room4StoveTop;  
                myScript.PickUpStovepot();
            } else 
			if(itemName == "stovepot" && o.tag == "CoffeeCup") {
                Room4Table myScript = MonoBehaviour.FindObjectOfType(typeof(Room4Table)) as Room4Table;  
                myScript.AddPoison();
            } else
            if(itemName == "ventswitch" && o.tag == "StoveSwitch") {
                Room4StoveVentSwitch myScript = MonoBehaviour.FindObjectOfType(typeof(Room4StoveVentSwitch)) as Room4StoveVentSwitch;  
                myScript.InsertVentSwitch();
            } else 
			if(itemName == "knife" && o.tag == "LemonTarget") {
                Room4PaperTowels myScript = MonoBehaviour.FindObjectOfType(typeof(Room4PaperTowels)) as Room4PaperTowels;  
                myScript.CutLemon();
            } else
            if(itemName == "knife" && o.tag == "Package") {
                Room4InspectPackage myScript = MonoBehaviour.FindObjectOfType(typeof(Room4InspectPackage)) as Room4InspectPackage;  
                myScript.OpenBox();
            } else 
            if(itemName == "computerdisk" && o.tag == "ComputerDisk") {
                Room5ComputerScreen myScript = MonoBehaviour.FindObjectOfType(typeof(Room5ComputerScreen)) as Room5ComputerScreen;  
                myScript.InsertDisk();
            } else 
            if(itemName == "letteropener" && o.tag == "Floorboard") {
                Room5Floorboard myScript = MonoBehaviour.FindObjectOfType(typeof(Room5Floorboard)) as Room5Floorboard;  
                myScript.PryFloorboard();
            } else 
            if(itemName == "keycard" && o.tag == "KeySlide") {
                Room5ElevatorControls myScript = MonoBehaviour.FindObjectOfType(typeof(Room5ElevatorControls)) as Room5ElevatorControls;  
                myScript.SwipeKeyCard();
            } else 
            if(itemName == "letteropener" && o.tag == "MouseCover") {
                Room5InspectComputerMouse myScript = MonoBehaviour.FindObjectOfType(typeof(Room5InspectComputerMouse)) as Room5InspectComputerMouse;  
                myScript.RemoveMouseCover();
            } else 
            if(itemName == "mouseball" && o.tag == "BalanceBasket") {
                Room5Balance myScript = MonoBehaviour.FindObjectOfType(typeof(Room5Balance)) as Room5Balance;  
                myScript.BallToBasket("mouseball");
            } else 
            if(itemName == "metalball" && o.tag == "BalanceBasket") {
                Room5Balance myScript = MonoBehaviour.FindObjectOfType(typeof(Room5Balance)) as Room5Balance;  
                myScript.BallToBasket("metalball");
            } else 
            if(itemName == "pencil1" && o.tag == "PencilHolder") {
                Room5PencilHolder myScript = MonoBehaviour.FindObjectOfType(typeof(Room5PencilHolder)) as Room5PencilHolder;  
                myScript.InsertPencil(1);
            } else 
            if(itemName == "pencil2" && o.tag == "PencilHolder") {
                Room5PencilHolder myScript = MonoBehaviour.FindObjectOfType(typeof(Room5PencilHolder)) as Room5PencilHolder;  
                myScript.InsertPencil(2);
            } else 
            if(itemName == "tonercart" && o.tag == "TonerDrawer") {
                Room5FaxMachine myScript = MonoBehaviour.FindObjectOfType(typeof(Room5FaxMachine)) as Room5FaxMachine;  
                myScript.TonerToDrawer();
            } else 
            if(itemName == "officepaper" && o.tag == "FaxPaper") {
                Room5FaxMachine myScript = MonoBehaviour.FindObjectOfType(typeof(Room5FaxMachine)) as Room5FaxMachine;  
                myScript.PaperToFax();
            } else 
            if(itemName == "lockpick" && o.tag == "ComputerDisk") {
                Room5Disk myScript = MonoBehaviour.FindObjectOfType(typeof(Room5Disk)) as Room5Disk;  
                myScript.InsertPaperClip();
            } else 
            if(itemName == "lockpick" && o.tag == "FileCabinetKeyhole") {
                Room5FileCabinetKeyhole myScript = MonoBehaviour.FindObjectOfType(typeof(Room5FileCabinetKeyhole)) as Room5FileCabinetKeyhole;  
                myScript.InsertPaperClip();
            } else 
            if(itemName == "scalpal" && o.tag == "Pillow") {
                Room6Pillow myScript = MonoBehaviour.FindObjectOfType(typeof(Room6Pillow)) as Room6Pillow;  
                myScript.CutOpenPillow();
            } else 
            if(itemName == "screwdriverassembled" && o.tag == "EmergencyScrewTop") {
                Room6Emergency myScript = MonoBehaviour.FindObjectOfType(typeof(Room6Emergency)) as Room6Emergency;  
                myScript.RemoveScrew(1);
            } else 
            if(itemName == "screwdriverassembled" && o.tag == "EmergencyScrewBottom") {
                Room6Emergency myScript = MonoBehaviour.FindObjectOfType(typeof(Room6Emergency)) as Room6Emergency;  
                myScript.RemoveScrew(2);
            } else 
			if(itemName == "screwdriverbit" && o.tag == "ConnectScrewdriver") {
                Room6InvestigateHospitalScrewdriver myScript = MonoBehaviour.FindObjectOfType(typeof(Room6InvestigateHospitalScrewdriver)) as Room6InvestigateHospitalScrewdriver;  
                myScript.ConnectScrewdriver();
			}
            else {
                myC.flashUI.ReturnInventoryItem();    
            }
            
	     } else {
             print ("return item");
             myC.flashUI.ReturnInventoryItem();
        }
    }
    
   
    
    /// <summary>
    /// Runs after each scene load: the loaded asset bundle is released, and the tutorial is either
    /// started or hidden.
    /// </summary>
    void OnLevelWasLoaded(int iLevel) {
        
		MyCamera myCam = MonoBehaviour.FindObjectOfType(typeof(MyCamera)) as MyCamera;
		
        GameInitializer.instance.UnloadAssetBundle();
        
        print ("on level was loaded - ilevel = " + iLevel);        
        // Only build index 2 can start the tutorial, and only while the saved value for level 0 is
        // 1, which InitializeProgressData writes on first run.
        if(iLevel == 2) {
            myCam.flashUI.LoadLevelComplete();
			int firstLevelProgress = ReadLevelData(0);
            print("level 1 loaded show tutorial? = " + firstLevelProgress);
            if(firstLevelProgress == 1) {
                print("show tutorial!!!");
                tutorialRunning = true;
                myCam.flashUI.ShowTutorial();
            } else {
                print("no tutorial!!!");
                tutorialRunning = false;
                // GameObject.Find returns only active objects, hence the null check before hiding
                // the tutorial props.
                GameObject myGo = GameObject.Find("TutorialStuff");
                if(myGo != null) {
                    myGo.SetActive(false);    
                }
                
                myCam.flashUI.EndTutorial();
                myCam.flashUI.HideTutorialStuff();
            }
        } else {
            myCam.flashUI.HideTutorialStuff();
            myCam.flashUI.LoadLevelComplete();
        }
    }
    
    /// <summary>
    /// Advances the tutorial one step and shows the signpost for the new step; each gate above
    /// calls this when the expected action happens.
    /// </summary>
    public void TutorialAction()
    {
        
        MyCamera myCam = MonoBehaviour.FindObjectOfType(typeof(MyCamera)) as MyCamera;
        
        tutorialIndex += 1;
        print("TUTORIAL ACTION!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! " + tutorialIndex + "   " + tutorialRunning);
        myCam.flashUI.ShowTutorialSignpost(tutorialIndex);
        
        // Step 17 ends the tutorial after 3.5 seconds; Invoke looks the method up by name, so
        // renaming FinishTutorial would silently stop this call.
        if(tutorialIndex == 17) {
            Invoke("FinishTutorial", 3.5f);
        }
    }
    
    /// <summary>
    /// Ends the tutorial through the UI, clears tutorialRunning so the gates stop blocking, and
    /// hides the tutorial props.
    /// </summary>
    public void FinishTutorial()
    {
        MyCamera myCam = MonoBehaviour.FindObjectOfType(typeof(MyCamera)) as MyCamera;
        myCam.flashUI.FinishTutorial();
        tutorialRunning = false;
        
        GameObject myGo = GameObject.Find("TutorialStuff");
        if(myGo != null) {
            myGo.SetActive(false);    
        }
         
    }
    
    /// <summary>
    /// Same as FinishTutorial but without telling the UI; it only clears the flag and hides the
    /// props.
    /// </summary>
    public void EndTutorial()
    {
        
        print ("end tutorial mother fucker!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
        tutorialRunning = false;
        
        GameObject myGo = GameObject.Find("TutorialStuff");
        if(myGo != null) {
            myGo.SetActive(false);    
        }
    }
    
	public void SwapCursor(string strCursor, bool uiHitTest = false) {
    }

    /// <summary>
    /// Shows one inspectable item under the inspect camera: the previous item's inspection ends,
    /// all items are hidden, and the chosen one is shown and starts its inspection.
    /// </summary>
    public void InspectObject(int itemIndex) {
        print("inspected item index=== " + itemIndex);
        
        // if tutor running, check these cases only
        if(tutorialRunning) {
            // During the tutorial only three openings are allowed, item 80 at steps 7 and 13 and
            // item 82 at step 14; each advances the tutorial and every other request returns.
            if(tutorialIndex == 7 && itemIndex == 80 || tutorialIndex == 13 && itemIndex == 80 || tutorialIndex == 14 && itemIndex == 82) {
                TutorialAction();
            } else {
                return;
            }
        }
        
        
        InspectItemManager inspectItem = null;
        GameObject gameItem = null;
        
        foreach ( GameObject _obj in inspectableItemList ){
            InspectItemManager itemManager =  _obj.GetComponent<InspectItemManager>();
            // An index of 0 means nothing was inspected before, so no EndInspect call is made.
            if(inspectItemIndex != 0 && itemManager.itemIndex == inspectItemIndex) {
                itemManager.EndInspect();
            }
            if(itemManager.itemIndex == itemIndex) {
                inspectItem =  _obj.GetComponent<InspectItemManager>();
                gameItem = _obj;
            }
        }
        
        // show only the one!
        for(int i=0; i < inspectableItemList.Count; i++) {
            inspectableItemList[i].SetActive(false);
        }
        
        // itemIndex must match an item in inspectableItemList; otherwise gameItem stays null and
        // this line throws.
        gameItem.SetActive(true);
       	inspectItem.StartInspect();
        
        // Cameras are swapped only when coming from the main view; moving from one inspected item
        // to another keeps the inspect camera.
        if(gameState != "inspect") {
            Camera.main.enabled = false;
            inspectCam.enabled = true;
            
        }
        
        
		// Drag control moves from the main camera's recognizers to the inspect camera's, so
		// dragging orbits the item instead of the room.
		DragRecognizer[] csArray = mainCam.GetComponentsInChildren<DragRecognizer>();
        foreach (DragRecognizer cs in csArray) { 
            cs.enabled = false;
        }
        
        // Applies the orbit limits of the chosen item before input returns.
        inspectItem.SetCameraLimits();
        
       inputEnabled = false;
       gameState = "inspect";
        
        csArray = inspectCam.GetComponentsInChildren<DragRecognizer>();
        foreach (DragRecognizer cs in csArray) { 
            cs.enabled = true;
        }
        
        inspectItemIndex = itemIndex;
    }
    
    /// <summary>
    /// Leaves inspect mode: main camera and input come back, gameState returns to "game", the
    /// item's inspection ends and drag control goes back to the main camera.
    /// </summary>
    public void CloseInspectObject() {
        print ("close inspect object");
        
        // if tutor running, check these cases only
        if(tutorialRunning) {
            // During the tutorial, closing is allowed only at steps 9 and 15, and each advances
            // the tutorial.
            if(tutorialIndex == 9 || tutorialIndex == 15) {
                TutorialAction();
            } else {
                return;
            }
        }
        
        
        GameObject.FindWithTag("MainCamera").camera.enabled = true;
        inspectCam.enabled = false;
        inputEnabled = true;
        gameState = "game";
        
        // to restore index in the room we came from
        InspectItemManager inspectItem = null;
        GameObject gameItem = null;
        foreach ( GameObject _obj in inspectableItemList ){
            InspectItemManager itemManager =  _obj.GetComponent<InspectItemManager>();
            if(itemManager.itemIndex == inspectItemIndex) {
                inspectItem =  _obj.GetComponent<InspectItemManager>();
                gameItem = _obj;
            }
        }
        
        // No matching item, as when nothing was being inspected, is skipped so this method also
        // works as a plain reset.
        if(inspectItem != null) {
        	inspectItem.EndInspect();
        }
        
        DragRecognizer[] csArray = inspectCam.GetComponentsInChildren<DragRecognizer>();
        foreach (DragRecognizer cs in csArray) { 
            cs.enabled = false;
        }
        
        csArray = mainCam.GetComponentsInChildren<DragRecognizer>();
        foreach (DragRecognizer cs in csArray) { 
            cs.enabled = true;
        }
        
        // Resets to the no-item value so the next InspectObject does not try to end an item that
        // is already closed.
        inspectItemIndex = 0;
    }
    
    
    /// <summary>
    /// Sets Unity's global time scale; 0 pauses scaled time, including the ambience timer and the
    /// FPS sampling wait.
    /// </summary>
    public void SetTimeScale(float scale) {
        Time.timeScale = scale;
    }
    
    
    /// <summary>
    /// Endless coroutine that writes the frame rate every half second, for example 20 frames over
    /// 0.5 seconds gives 40. The span uses unscaled real time, but WaitForSeconds runs on scaled
    /// time, so sampling stops while the time scale is 0.
    /// </summary>
    IEnumerator FPS()
    {
        for (; ; )
        {
        // Capture frame-per-second
            int lastFrameCount = Time.frameCount;
            float lastTime = Time.realtimeSinceStartup;
            yield return new WaitForSeconds(0.5f);
            float timeSpan = Time.realtimeSinceStartup - lastTime;
            int frameCount = Time.frameCount - lastFrameCount;
     
        // Display it
            framesPerSecond = Mathf.RoundToInt(frameCount / timeSpan);
        }
    }
    
    /*********************************************************
     * Storage - read/write
     * *********************************************************/
	public int ReadLevelData(int vLevelNum)
	{
		// Each level's value is stored under "level" plus its number; PlayerPrefs.GetInt returns 0
		// when the key is missing.
		string LevelName = "level" + vLevelNum;
		return PlayerPrefs.GetInt (LevelName);
	}

	public void WriteLevelData(int vLevelNum, int index)
	{
		// PlayerPrefs writes are kept in memory and saved by Unity, usually when the application
		// quits.
		string LevelName = "level" + vLevelNum;
		PlayerPrefs.SetInt (LevelName , index);
	}
	
	
	/// <summary>
	/// Any nonzero value under slot 99 counts as unlocked here, while UpdateUIProgress treats only
	/// the value 1 as unlocked.
	/// </summary>
	public bool IsGameUnlocked() {
		if(ReadLevelData(99) == 0) {
			return false;
		} else {
			return true;	
		}
	}
	
	/// <summary>
	/// Starts a store purchase for the product id "premium"; UnlockGame is the method that records
	/// a successful purchase.
	/// </summary>
	public void PurchaseGame() {
	print("flash calls to purchase game in gm!!!");
		
		Unibiller.initiatePurchase("premium");
	}
	
	/// <summary>
	/// Stores 1 in slot 99 and refreshes the UI so the unlocked state shows at once.
	/// </summary>
	public void UnlockGame() {
		print("purchase successful - called UnlockGame in gm");
		WriteLevelData (99 , 1);
		UpdateUIProgress();
	}

	
	/// <summary>
	/// On first run, detected by the missing "level0" key, writes defaults: level 0 gets 1, which
	/// turns on the tutorial, levels 1 to 8 get 0, and the purchase slot 99 gets 0. The UI is
	/// refreshed either way.
	/// </summary>
	public void InitializeProgressData() {
		
		string FirstTimeKey = "level0";
		if (!PlayerPrefs.HasKey (FirstTimeKey)) {
			WriteLevelData(0, 1);
			WriteLevelData(1, 0);
			WriteLevelData(2, 0);
			WriteLevelData(3, 0);
			WriteLevelData(4, 0);
			WriteLevelData(5, 0);
			WriteLevelData(6, 0);
			WriteLevelData(7, 0);
			WriteLevelData(8, 0);
			WriteLevelData(99, 0);
			
		} else {
			print ("keys exist");
		}
		UpdateUIProgress();
	}
	
	
	
	/// <summary>
	/// Sends the saved values of slots 0 to 8 to the UI, sets the completion graphic, sets the
	/// unlocked state, and then asks the UI to redraw.
	/// </summary>
	public void UpdateUIProgress() {
		
		MyCamera myCam = MonoBehaviour.FindObjectOfType(typeof(MyCamera)) as MyCamera; 
		
		myCam.flashUI.SetProgress(0,  ReadLevelData(0));
		myCam.flashUI.SetProgress(1,  ReadLevelData(1));
		myCam.flashUI.SetProgress(2,  ReadLevelData(2));
		myCam.flashUI.SetProgress(3,  ReadLevelData(3));
		myCam.flashUI.SetProgress(4,  ReadLevelData(4));
		myCam.flashUI.SetProgress(5,  ReadLevelData(5));
		myCam.flashUI.SetProgress(6,  ReadLevelData(6));
		myCam.flashUI.SetProgress(7,  ReadLevelData(7));
		myCam.flashUI.SetProgress(8,  ReadLevelData(8));
		
		//check game completion level 5 completed
		if (ReadLevelData(5) == 2) {
			myCam.flashUI.SetCompletedGraphic(true);
		} else {
			myCam.flashUI.SetCompletedGraphic(false);
		}
		
		int purchasePremiumGame = ReadLevelData(99);
		
		if(purchasePremiumGame == 1) {
			myCam.flashUI.SetFlashGameUnlocked(true);
		}
		else {
			myCam.flashUI.SetFlashGameUnlocked(false);
		}
		
		myCam.flashUI.UpdateProgress();
	}
	
	/// <summary>
	/// Asks the rating library to show its prompt, which happens only when a network connection is
	/// available.
	/// </summary>
	public void RateApplication() {
		
		print ("rate application clicked");
		UniRate.Instance.RateIfNetworkAvailable();
	}
	
	/// <summary>
	/// Tells the hint manager of the current room to show its hint, picked by levelNumLoaded from
	/// LoadLevel; numbers outside 1 to 6 do nothing.
	/// </summary>
	public void ShowHintCallout()
	{
		
		if(GameInitializer.instance.levelNumLoaded == 6) {
			Room6HintManager myScript = MonoBehaviour.FindObjectOfType(typeof(Room6HintManager)) as Room6HintManager; 
			myScript.DisplayHint();
		} else if(GameInitializer.instance.levelNumLoaded == 4) {
			Room4HintManager myScript = MonoBehaviour.FindObjectOfType(typeof(Room4HintManager)) as Room4HintManager; 
			myScript.DisplayHint();
		} else if(GameInitializer.instance.levelNumLoaded == 5) {
			Room5HintManager myScript = MonoBehaviour.FindObjectOfType(typeof(Room5HintManager)) as Room5HintManager; 
			myScript.DisplayHint();
		} else if(GameInitializer.instance.levelNumLoaded == 2) {
			Room2HintManager myScript = MonoBehaviour.FindObjectOfType(typeof(Room2HintManager)) as Room2HintManager; 
			myScript.DisplayHint();
		} else if(GameInitializer.instance.levelNumLoaded == 3) {
			Room3HintManager myScript = MonoBehaviour.FindObjectOfType(typeof(Room3HintManager)) as Room3HintManager; 
			myScript.DisplayHint();
		} else if(GameInitializer.instance.levelNumLoaded == 1) {
			Room1HintManager myScript = MonoBehaviour.FindObjectOfType(typeof(Room1HintManager)) as Room1HintManager; 
			myScript.DisplayHint();
		}
	}
	
	/// <summary>
	/// Opens a walkthrough video for the current room, picked by levelNumLoaded; numbers outside 1
	/// to 6 pick no video.
	/// </summary>
	public void ShowHint() {
		string loadURL = string.Empty;
		print("show hint --------------------------level num loaded " + GameInitializer.instance.levelNumLoaded);
		switch(GameInitializer.instance.levelNumLoaded) {
		case 1:
			loadURL = "https://www.youtube.com/watch?v=iSFPwcDGg78"; 
			break;
		case 2:
			loadURL = "https://www.youtube.com/watch?v=eilbVZNnRqU";
			break;
		case 3:
			loadURL = "https://www.youtube.com/watch?v=_JcIr8DQ_q8";
			break;
		case 4:
			loadURL = "https://www.youtube.com/watch?v=K4QucjY95lY";
			break;
		case 5:
			loadURL = "https://www.youtube.com/watch?v=7siTh8vhUrM";
			break;
		case 6:
			loadURL = "https://www.youtube.com/watch?v=kueE2AS_H5Q";
			break;
		}
		Application.OpenURL(loadURL);
		
	}
    
	#region eventlisteners
	/// <summary>
	/// Subscribes to the orbit controller's max-zoom event; OnDisable removes the handler, so
	/// disabling and enabling again never adds a second copy.
	/// </summary>
	void OnEnable(){
		if(mainCam.GetComponent<TBOrbit>() != null) {
			mainCam.GetComponent<TBOrbit>().OnMaxZoomReached += OnZoomCheckTarget;
		}
	}

	void OnDisable(){
		// mainCam is checked as well, because on teardown the camera may be destroyed before this
		// component is disabled.
		if(mainCam != null && mainCam.GetComponent<TBOrbit>() != null) {
			mainCam.GetComponent<TBOrbit>().OnMaxZoomReached -= OnZoomCheckTarget;
		}
	}

	/// <summary>
	/// When a pinch zoom reaches its limit, a sphere cast from the screen centre looks for a camera
	/// target marked for pinch zoom and clicks it, so zooming in moves to that view.
	/// </summary>
	void OnZoomCheckTarget(){
		Ray ray = mainCam.ViewportPointToRay(new Vector3(0.5f,0.5f)); //using viewport point, instead of screen point, for ray center screen resolution independence
		RaycastHit rayHit;
		// The cast has no distance limit, so the first collider met along the view direction is
		// used however far away it is.
		if(Physics.SphereCast(ray, zoomSphereCastRadius, out rayHit)){  //using a sphereCast for better CamTarget targeting on pinch zoom
			CamTargetClick camTarget = rayHit.collider.GetComponent<CamTargetClick>();
			if(camTarget != null && camTarget.isPinchZoomTarget){
				// Simulates a mouse-down on the target's camera, which takes the same path as
				// clicking the hotspot.
				camTarget.cam.MouseDown();
			}
		}

	}
	#endregion
    
}
