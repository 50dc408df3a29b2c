using UnityEngine;

/// <summary>
/// Holds a fuse's number and orientation for other scripts; it has no behaviour of its own.
/// </summary>
public class Fuse : MonoBehaviour {

	public int fuseNum;
	public bool currentOrientation;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
}
