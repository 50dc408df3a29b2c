using UnityEngine;

public class ClickMouseButtonWindingKeyMouse : MonoBehaviour {

	public Room1InspectMouseWindingKey room1InspectMouseWindingKey;
	public int switchNum;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Same as ClickMouseButton, but it targets the winding-key mouse inspector.
	/// </summary>
	void MouseDown() {
		room1InspectMouseWindingKey.MouseButtonClick (switchNum, gameObject);
	}
}
