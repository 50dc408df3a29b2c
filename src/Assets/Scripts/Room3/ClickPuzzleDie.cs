/*
 * Passes clicks on a die to the puzzle box along with this die's index, and works out which face
 * of the die points along the parent's forward axis.
 */
using UnityEngine;

public class ClickPuzzleDie : MonoBehaviour {

	public Room3InspectPuzzleBox room3InspectPuzzleBox;
	public int dieNum;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown() {
		room3InspectPuzzleBox.DieClick(dieNum);
		
	}
	
	/// <summary>
	/// Each child is taken as one face; the child whose forward direction makes the smallest angle
	/// with the parent's forward wins. Vector3.Angle never exceeds 180, so the 360 start lets any
	/// child win. With no children the result is -1; a winning child's name must parse as an
	/// integer.
	/// </summary>
	public int GetFacingSide() {
		float smallestDelta = 360f;
		Transform facingSide = null;
		foreach (Transform child in transform) {
			float dist = Vector3.Angle(child.forward, transform.parent.forward);
			if(dist < smallestDelta) {
				facingSide = child;
				smallestDelta = dist;
			}
		}
		
		return (facingSide == null) ? -1 : int.Parse(facingSide.name);
	}
	
}	
