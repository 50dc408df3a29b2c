/*
 * Picks one hint callout from the room's puzzle state. DisplayHint reads flags from the other room
 * objects and walks nested conditions, checking later puzzle stages before earlier ones so the
 * most advanced hint that applies is shown. It changes no puzzle flags.
 */
using UnityEngine;

public class Room2HintManager : MonoBehaviour
{
	/// <summary>
	/// Scene references; DisplayHint only reads their public flags.
	/// </summary>
	public Room2Painting room2Painting;
	public Room2ElevatorControls room2ElevatorControls;
	public Room2Window room2Window;
	public Room2MantleLeft room2MantleLeft;
	public Room2Fireplace room2Fireplace;

	public Room2Thermostat room2Thermostat;
	public Room2Radiator room2Radiator;
	public Room2PanelManager room2PanelManager;
	public Room2Television room2Television;
	public Room2FireplaceLeft room2FireplaceLeft;
	public Room2FireplaceRight room2FireplaceRight;
	public Room2InspectRemote room2InspectRemote;
	public CeilingFanManager ceilingFanManager;
	public Room2InspectCane room2InspectCane;
	public Room2Mantle room2Mantle;
	public Room2InspectMatchbook room2InspectMatchbook;
	public Room2DVD room2DVD;
	public Room2Clock room2Clock;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void DisplayHint()
	{
		MyCamera myCam = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		
		// An opened safe outranks every other stage; the branches below check the spray paint,
		// template, glass, window and brick steps from last to first.
		if(room2Painting.safeOpened)
		{
			if(room2ElevatorControls.templateAddedToWall)
			{
				myCam.flashUI.ShowCallout("The flammable spray paint in the safe could be my button out of here!");
			}
			else if(room2MantleLeft.templateTaken)
			{
				myCam.flashUI.ShowCallout("It's a template! I can cut some holes.");
			}
			else if(room2Window.glassTaken)
			{
				if(room2MantleLeft.templateTaken)
				{
					myCam.flashUI.ShowCallout("This glass shard could easily cut paper.");
				}
				else if(!room2MantleLeft.bookLocked)
				{
					myCam.flashUI.ShowCallout("There's a slip of paper in the book!");
				}
				else
				{
					myCam.flashUI.ShowCallout("This glass shard could easily cut a bookstrap.");
				}
			}
			else if(room2Window.windowBroken)
			{
				myCam.flashUI.ShowCallout("The glass shard has a sharp edge.");
			}
			else if(room2Fireplace.brickTaken)
			{
				myCam.flashUI.ShowCallout("A heavy object could shatter the window pane.");
			}
			else
			{
				myCam.flashUI.ShowCallout("There's a loose brick near the fireplace.");
			}
		}
		else if(room2Thermostat.finalTemperatureSet)
		{
			myCam.flashUI.ShowCallout("What about the button on the thermostat?");
		}
		else if(room2Thermostat.heatOn)
		{
			if(room2Radiator.steamOn)
			{
				if(room2PanelManager.panelsOpen)
				{
					if(room2Fireplace.fireplaceLit)
					{
						// With the fire lit, the hints move on to the weather channel, then the
						// remote, battery and ceiling-fan steps.
						if(room2Television.weatherChannelSet)
						{
							myCam.flashUI.ShowCallout("Apparently, turning the knob changes the temperature!");
						}
						else if(room2FireplaceLeft.remoteTaken)
						{
							if(room2InspectRemote.batteryInserted)
							{
								// The fan-off test comes before the hook test, so the fan hint
								// wins while the fan is off.
								if(!ceilingFanManager.fanOn)
								{
									myCam.flashUI.ShowCallout("What's inscribed on the fan blades?");
								}
								else if(room2InspectCane.hookAttached)
								{
									myCam.flashUI.ShowCallout("The cane can reach the fan.");
								}
								else if(room2Radiator.caneTaken)
								{
									if(room2Mantle.hookTaken)
									{
										myCam.flashUI.ShowCallout("I can attach the hook to the cane.");
									}
									else
									{
										myCam.flashUI.ShowCallout("There's a hook embedded in the mantlepiece.");
									}
								}
								else
								{
									myCam.flashUI.ShowCallout("I should take the old cane.");
								}
							}
							else if(room2MantleLeft.batteryTaken)
							{
								myCam.flashUI.ShowCallout("The remote is missing a battery.");
							}
							else
							{
								myCam.flashUI.ShowCallout("There's a battery on the mantlepiece.");
							}
						}
						else
						{
							myCam.flashUI.ShowCallout("I should investigate the fireplace.");
						}
					}
					else if(room2InspectMatchbook.matchLit)
					{
						myCam.flashUI.ShowCallout("I should try starting a fire.");
					}
					else if(room2FireplaceRight.matchesTaken)
					{
						if(room2InspectMatchbook.matchTaken)
						{
							myCam.flashUI.ShowCallout("Striking the match would be good.");
						}
						else
						{
							myCam.flashUI.ShowCallout("Are there any matches in the matchbox?");
						}
					}
					else
					{
						myCam.flashUI.ShowCallout("I should investigate the fireplace.");
					}
				}
				else if(room2DVD.dvdSetCorrectly)
				{
					myCam.flashUI.ShowCallout("What could the shapes mean?");
				}
				else if(room2Clock.clockDiskTaken || room2DVD.clockDiskInserted)
				{
					myCam.flashUI.ShowCallout("The disk has strange markings...");
				}
				else if(room2Clock.clockSet)
				{
					myCam.flashUI.ShowCallout("The pendulum head is detachable.");
				}
				else
				{
					myCam.flashUI.ShowCallout("I should investigate the eviction notice.");
				}
			}
			else
			{
				myCam.flashUI.ShowCallout("The radiator will make this place cozy and warm...");
			}
		}
		else
		{
			myCam.flashUI.ShowCallout("The thermostat is chilling the room.");
		}
	}
}
