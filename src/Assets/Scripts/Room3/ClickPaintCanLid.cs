using UnityEngine;

public class ClickPaintCanLid : MonoBehaviour {

	public Room3PaintCan room3PaintCan;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown() {
		room3PaintCan.ClickCanLid();
	}
	
	/// <summary>
	/// Reports the end of the lid animation, which makes the rag clickable.
	/// </summary>
	public void AnimationComplete() {
		room3PaintCan.LidAnimationComplete();
	}
}
