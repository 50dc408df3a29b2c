using UnityEngine;

public class ClickStepCleaner : MonoBehaviour {

	public Room3BottomStep room3BottomStep;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Click relay; the bottom step component decides the outcome.
	/// </summary>
	public void MouseDown() {
		room3BottomStep.ClickStepCleaner();
	}
}
