using UnityEngine;

public class ClickSoupCan : MonoBehaviour {

	public int canNum;
	public Room3SoupCans room3SoupCans;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Passes its own number and object so the shelf knows which can was clicked.
	/// </summary>
	public void MouseDown() {
		room3SoupCans.CanClick(canNum, gameObject);
	}
	
	public void CanAnimationComplete() {
		room3SoupCans.CanRoolAnimationComplete();
	}
}
