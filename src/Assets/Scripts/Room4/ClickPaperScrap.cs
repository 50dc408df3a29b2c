using UnityEngine;

public class ClickPaperScrap : MonoBehaviour {
	
	public Room4InspectRecipeBox room4InspectRecipeBox;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// room4InspectRecipeBox must be set in the Inspector, or the click throws.
		room4InspectRecipeBox.ClickPaperScrap();
	}
}
