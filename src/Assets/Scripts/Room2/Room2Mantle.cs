/*
 * Camera view of the mantle holding a photo and a screwed-in hook. One click unscrews the hook,
 * animated by a move and a rotate that end in HookUnscrewed, and a later click puts it in the
 * inventory. The hook's collider is live only while this camera is active and the hook is still
 * there.
 */
using UnityEngine;

public class Room2Mantle : CamManager
{
	public GameObject hook;
    public bool hookAnimating;
    public bool hookUnscrewed;
    public bool hookTaken;
    public GameObject photo;

	// Use this for initialization
	void Start()
    {
        hookAnimating = false;
        hookUnscrewed = false;
        hookTaken = false;
        hook.collider.enabled = false;
	}
	
	// Update is called once per frame
	void Update()
    {
		
	}

    public void MovePhoto()
    {
        // The callout is delayed by 0.3 seconds through Invoke with a method name, so renaming
        // ShowMovePhotoCallout stops it without any compile error.
        Invoke("ShowMovePhotoCallout", 0.3f);
        photo.animation.Play();
        AudioController.Play("PushMantlePhoto");
        // Disabling the collider makes the photo push happen only once.
        photo.collider.enabled = false;
    }

    public void ShowMovePhotoCallout()
    {
        CalloutManager.instance.ShowCallout("Let me out of here!");
    }

    public void UnscrewHook()
    {
        if (hookAnimating)
        {
            return;
        }

        if (!hookUnscrewed)
        {
            AudioController.Play("UnscrewHook");
            // Both tweens take 1 second, but only the move reports completion, so HookUnscrewed is
            // what clears the guard.
            iTween.MoveBy(hook, iTween.Hash(
            "x", -0.17f, "time", 1.0f, "easetype", "linear", "oncomplete", "HookUnscrewed", "oncompletetarget", gameObject));

            iTween.RotateBy(hook, iTween.Hash(
                "x", 0.9f, "time", 1.0f, "easetype", "linear"));
            hookAnimating = true;
        }
        else
        {
            //add the hook to inventory
            MyCamera current = FindObjectOfType(typeof(MyCamera)) as MyCamera;
            // When the inventory is full the hook stays in place and can be clicked again.
            if(!current.flashUI.VerifyInventoryRoom())
            {
                return;
            }
            AudioController.Play("PickUpMatch");
            hook.SetActive(false);
            current.flashUI.GetItem("hook");
            GameManager.instance.SwapCursor("pointer", true);
            hookTaken = true;
        }
    }

    public void HookUnscrewed()
    {
        hookAnimating = false;
        hookUnscrewed = true;
    }

    /**** CamManager Overrides ****/

    public override void MouseDown()
    {
        GameManager.instance.SwitchCam(this);
	}

    public override void EnterCam()
    {
        if (!hookTaken)
        {
            hook.collider.enabled = true;
        }
    }

    public override void ExitCam()
    {
        hook.collider.enabled = false;
    }

    /**** End overrides ****/
}
