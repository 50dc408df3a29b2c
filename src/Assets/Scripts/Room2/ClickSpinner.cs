/*
 * Forwards a click to Room2Television.ClickSpinner, with spinnerNum telling it which spinner was
 * clicked.
 */
using UnityEngine;

public class ClickSpinner : MonoBehaviour {
	public Room2Television room2Television;
	public int spinnerNum;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void MouseDown() {
		room2Television.ClickSpinner(spinnerNum);
	}
}
