/*
 * Camera view of the left mantle with a battery and a strapped book containing a template. The
 * book stays locked until CutBookLatch; after that, clicks open it. The cover rotates in 0.035
 * steps, and the BookOpened and BookClosed callbacks enable or disable the template collider and
 * clear bookAnimating. Taking the template closes the book, and leaving the camera closes it too.
 */
using UnityEngine;

public class Room2MantleLeft : CamManager
{
    public GameObject battery;
    public bool batteryTaken;
    public bool bookLocked;
	public bool templateTaken;
	public GameObject template;
    public GameObject bookCover;
    public bool bookOpen;
    public bool bookAnimating;

	// Use this for initialization
	void Start()
    {
        batteryTaken = false;
        template.collider.enabled = false;
        bookLocked = true;
        bookOpen = false;
        bookAnimating = false;
		templateTaken = false;
	}
	
	// Update is called once per frame
	void Update()
    {
		
	}

    public void CutBookLatch()
    {
        AudioController.Play("CutBookLatch");

        iTween.RotateBy(bookCover, iTween.Hash(
        "x", 0.035f, "time", 1.0f, "easetype", "EaseOutQuad", "oncomplete", "BookOpened", "oncompletetarget", gameObject));

        MyCamera current = FindObjectOfType(typeof(MyCamera)) as MyCamera;
        // Hands the cutting item back to the inventory after use.
        current.flashUI.ReturnInventoryItem();

        OpenBook();

        // From now on BookClicked opens the book instead of showing the strap callout.
        bookLocked = false;
    }

    public void OpenBook()
    {
        iTween.RotateBy(bookCover, iTween.Hash(
        "x", 0.035f, "time", 1.0f, "easetype", "EaseOutQuad", "oncomplete", "BookOpened", "oncompletetarget", gameObject));
        // State changes when the tween starts, and bookAnimating then blocks BookClicked and
        // TakeTemplate until the completion callback runs.
        bookOpen = true;
        bookAnimating = true;
        // The cover is unclickable while open; CloseBook makes it clickable again.
        bookCover.collider.enabled = false;
    }

    public void CloseBook()
    {
        iTween.RotateBy(bookCover, iTween.Hash(
        "x", -0.035f, "time", 0.3f, "easetype", "EaseOutQuad", "oncomplete", "BookClosed", "oncompletetarget", gameObject));
        bookOpen = false;
        bookAnimating = true;
        bookCover.collider.enabled = true;
    }

    public void BookOpened()
    {
        template.collider.enabled = true;

		// If the template was already taken, an opened book closes itself right away, since there
		// is nothing left to show.
		if(templateTaken){
			CloseBook();
		}
        bookAnimating = false;
    }

    public void BookClosed()
    {
        template.collider.enabled = false;
        bookAnimating = false;
    }
    
    public void BookClicked()
    {
        if (bookAnimating)
        {
            return;
        }

        if (bookLocked)
        {
            CalloutManager.instance.ShowCallout("A leather strap keeps the book closed.");
        }
        else
        {
            OpenBook();
        }

    }

    public void TakeTemplate()
    {
        if (bookAnimating)
        {
            return;
        }
		//check if inventory is full
        MyCamera current = FindObjectOfType(typeof(MyCamera)) as MyCamera;
        // With a full inventory the template stays in the book and the book stays open.
        if(!current.flashUI.VerifyInventoryRoom())
        {
            return;
        }
        AudioController.Play("PickUpMatch");
        current.flashUI.GetItem("template");
		template.SetActive(false);
		
		templateTaken = true;
        //close the book
        CloseBook();
    }

    public void TakeBattery()
    {
        MyCamera current = FindObjectOfType(typeof(MyCamera)) as MyCamera;
        if(!current.flashUI.VerifyInventoryRoom())
        {
            return;
        }
        AudioController.Play("PickUpMatch");
        battery.SetActive(false);
        current.flashUI.GetItem("battery");
        GameManager.instance.SwapCursor("pointer", true);
        batteryTaken = true;
    }

    /**** CamManager Overrides ****/

    public override void MouseDown()
    {
		GameManager.instance.SwitchCam(this);
	}

    public override void EnterCam()
    {
        template.collider.enabled = true;
        bookCover.collider.enabled = true;
    }

    public override void ExitCam()
    {
        template.collider.enabled = false;
        bookCover.collider.enabled = false;
        // Closing on exit leaves the book shut for the next visit; opening it again goes through
        // BookClicked.
        if (bookOpen)
        {
            CloseBook();
        }
    }

    /**** End overrides ****/
}
