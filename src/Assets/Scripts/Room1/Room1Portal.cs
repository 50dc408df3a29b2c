using UnityEngine;

public class Room1Portal : CamManager {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	#region CamMethods 
	
	/// <summary>
	/// All camera hooks are empty, so this camera adds no behaviour.
	/// </summary>
	public override void MouseDown() {
	}
	
	public override void EnterCam() {
		
	}
	
	
	public override void ExitCam() {
	
	}
	#endregion
}
