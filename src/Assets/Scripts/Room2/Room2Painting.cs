/*
 * Camera view of the painting that hides a safe. Clicking the painting drops it and exposes the
 * safe handle, which only wiggles out and back with a sound. The door opens when Room2Thermostat
 * calls OpenSafeDoor, which also exposes the spray can inside. EnterCam enables colliders
 * according to paintingFallen and safeOpened, and ExitCam disables them.
 */
using UnityEngine;

public class Room2Painting : CamManager
{
	public GameObject painting;
    public bool paintingFallen;
    public GameObject safeHandle;
    public bool handleAnimating;
    public GameObject safeDoor;
    public GameObject sprayCan;
    public bool safeOpened;

    // Use this for initialization
	void Start()
    {
        painting.collider.enabled = false;
        paintingFallen = false;
        handleAnimating = false;
        safeHandle.collider.enabled = false;
        sprayCan.collider.enabled = false;
        safeOpened = false;
	}
	
	// Update is called once per frame
	void Update()
    {
		
	}

    public void ClickPainting()
    {
        painting.animation.Play();
        AudioController.Play("DropPainting");
        paintingFallen = true;
        painting.collider.enabled = false;
        // The handle becomes clickable only if the safe is still shut, since ClickPainting is also
        // reached from OpenSafeDoor.
        safeHandle.collider.enabled = !safeOpened;
    }

    public void ClickSafeHandle()
    {
        if (handleAnimating)
        {
            return;
        }
        AudioController.Play("SafeHandle");
        // Rotates out by 0.1 over 0.2 seconds, then ClickSafeHandleReturn rotates back by the same
        // amount, so the handle ends where it started.
        iTween.RotateBy(safeHandle, iTween.Hash(
        "x", 0.1f, "time", 0.2f, "easetype", "linear", "oncomplete", "ClickSafeHandleReturn", "oncompletetarget", gameObject));

        handleAnimating = true;
    }

    public void ClickSafeHandleReturn()
    {
        iTween.RotateBy(safeHandle, iTween.Hash(
        "x", -0.1f, "time", 0.2f, "easetype", "linear", "oncomplete", "ClickSafeHandleComplete", "oncompletetarget", gameObject));
    }

    public void ClickSafeHandleComplete()
    {
        handleAnimating = false;
    }

    public void ClickSpraycan()
    {
        MyCamera current = FindObjectOfType(typeof(MyCamera)) as MyCamera;
        // With a full inventory the can stays in the safe.
        if(!current.flashUI.VerifyInventoryRoom())
        {
            return;
        }
        AudioController.Play("PickUpMatch");
        current.flashUI.GetItem("spraycan");
        sprayCan.SetActive(false);
    }

    public void OpenSafeDoor()
    {
        iTween.RotateBy(safeDoor, iTween.Hash(
        "y", -0.39f, "time", 2.0f, "easetype", "EaseOutQuad"));
        // ExitCam does not touch this collider, so the can stays clickable across camera switches.
        sprayCan.collider.enabled = true;
        safeOpened = true;
        safeHandle.collider.enabled = false;
        
        //slam down painting if player touched safe before finding painting
        if(!paintingFallen)
        {
            ClickPainting();
        }
    }

    /**** CamManager Overrides ****/

    public override void MouseDown()
    {
		GameManager.instance.SwitchCam(this);
	}

    public override void EnterCam()
    {
        if (!paintingFallen)
        {
            painting.collider.enabled = true;
        }

        // The handle is offered only between the painting falling and the safe opening.
        if (paintingFallen && !safeOpened)
        {
            safeHandle.collider.enabled = true;
        }
    }

    public override void ExitCam()
    {
        painting.collider.enabled = false;
        safeHandle.collider.enabled = false;
    }

    /**** End overrides ****/
}
