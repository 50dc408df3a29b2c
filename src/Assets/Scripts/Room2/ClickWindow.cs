/*
 * Forwards a click on the window to Room2Window.OpenWindow.
 */
using UnityEngine;

public class ClickWindow : MonoBehaviour {
	public Room2Window room2Window;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void MouseDown() {
		room2Window.OpenWindow();
	}
}
