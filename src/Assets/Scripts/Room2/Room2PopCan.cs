/*
 * Camera view of a soda can and a newspaper callout. Entering the camera enables both colliders,
 * the can's only until it has been pushed, and leaving disables them; PushCan plays the can's roll
 * animation and sound.
 */
using UnityEngine;

public class Room2PopCan : CamManager
{
	public GameObject sodaCan;
    public bool sodaCanClicked;
    public GameObject newspaperCallout; //opens inspect text

    // Use this for initialization
	void Start()
    {
        sodaCan.collider.enabled = false;
        sodaCanClicked = false;
        newspaperCallout.collider.enabled = false;
    }
	
	// Update is called once per frame
	void Update()
    {
		
	}

    public void PushCan()
    {
        AudioController.Play("RollCan");
        sodaCan.animation.Play();
        // Keeps EnterCam from re-enabling the can's collider on later visits.
        sodaCanClicked = true;
    }

    /**** CamManager Overrides ****/

    public override void MouseDown()
    {
		GameManager.instance.SwitchCam(this);
	}

    public override void EnterCam()
    {
        newspaperCallout.collider.enabled = true;
        if (!sodaCanClicked)
        {
            sodaCan.collider.enabled = true;
        }
    }

    public override void ExitCam()
    {
        sodaCan.collider.enabled = false;
        newspaperCallout.collider.enabled = false;
    }

    /**** End overrides ****/
}
