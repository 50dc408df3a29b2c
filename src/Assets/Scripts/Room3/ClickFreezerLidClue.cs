using UnityEngine;

public class ClickFreezerLidClue : MonoBehaviour {

	public Room3FreezerMess room3FreezerMess;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Click relay; the freezer mess component decides the response.
	/// </summary>
	public void MouseDown() {
		room3FreezerMess.ClickMess();
	}
}
