using UnityEngine;

public class ClickCupboardRightAboveStove : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	/// <summary>
	/// Always shows the same callout; this class keeps no state.
	/// </summary>
	public void MouseDown()
	{
		CalloutManager.instance.ShowCallout("Nothing useful here.");
	}
}
