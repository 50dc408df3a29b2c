using UnityEngine;

public class ClickGlobe : MonoBehaviour {
	
	public Room3Globe room3Globe;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Click relay to the globe view, which keeps its own state.
	/// </summary>
	public void MouseDown() {
		room3Globe.ClickGlobe();
	}
}
