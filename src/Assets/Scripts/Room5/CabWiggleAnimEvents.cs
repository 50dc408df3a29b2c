using UnityEngine;

public class CabWiggleAnimEvents : MonoBehaviour 
{
	public Room5FileCabinet room5FileCabinet;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void AnimationComplete()
	{
		// room5FileCabinet must be assigned, or this completion callback throws.
		room5FileCabinet.WiggleAnimatonComplete();
	}
}
