/*
 * Forwards a knock to Room2Window.WindowKnock, passing whether this is the breakable pane.
 */
using UnityEngine;

public class WindowKnock : MonoBehaviour {
	public Room2Window room2Window;
	public bool breakablePane;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void MouseDown () {
		room2Window.WindowKnock(breakablePane);
	}
}
