using UnityEngine;

public class ClickPapertowels : MonoBehaviour {
	
	public Room4PaperTowels room4PaperTowels;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// Shares Room4PaperTowels with ClickLemonTarget, which handles the lemons.
		room4PaperTowels.TurnPaperTowels();
	}
}
