/*
 * Forwards a click to Room2PanelManager.PanelClick along with this object's panelNum, so one
 * manager can serve several panels.
 */
using UnityEngine;

public class ClickPanel : MonoBehaviour {
	public Room2PanelManager room2PanelManager;
	public int panelNum;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void MouseDown() {
		room2PanelManager.PanelClick(panelNum);
	}
}
