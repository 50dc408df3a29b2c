/*
 * Wiggles one side drawer when clicked; once the animation calls DrawerAnimationComplete, it
 * clears the busy flag and reports drawerNum to Room5DeskDrawers.
 */
using UnityEngine;

public class ClickDeskSideDrawer : MonoBehaviour
{
				public Room5DeskDrawers room5DeskDrawers;
				public bool animating;
				public int drawerNum;
	
	
				// Use this for initialization
				void Start ()
				{
					animating = false;
				}

				// Update is called once per frame
				void Update ()
				{

				}
				
				public void MouseDown () {
					// Blocks repeat clicks until the wiggle finishes.
					if (animating == true) {
							return;
					}
					AudioController.Play ("WiggleDrawer");
					gameObject.animation.Play ();
					animating = true;
				}
				
				public void DrawerAnimationComplete () {
							animating = false;
							room5DeskDrawers.DrawerWiggled (drawerNum);
				}
}
