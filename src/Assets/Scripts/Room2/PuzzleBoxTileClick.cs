/*
 * Lets the player drag a puzzle tile with the mouse on a fixed plane at z = -11, and hands the
 * tile to PuzzleBox.PuzzleTileDrop on release. OnMouseDown records where the cursor grabbed the
 * tile, and OnMouseDrag keeps that offset, so the tile does not jump to center on the cursor.
 */
using UnityEngine;

public class PuzzleBoxTileClick : MonoBehaviour {
	public PuzzleBox puzzleBox;
	public int arrowIndex;
	public Vector3 startingPosition;
	
	private Vector3 screenPoint;
	private Vector3 offset;

	void Start () {
		startingPosition = transform.position;
	}
	
	void OnMouseDown() {
		screenPoint = Camera.main.WorldToScreenPoint(transform.position);
		// The tile's own screen depth is reused so the cursor maps back to a world point at the
		// tile's distance from the camera.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	}
	
	void OnMouseDrag() {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z);
		Vector3 curPos = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// z is forced to -11 whatever the camera mapping gives, keeping the tile in one plane
		// while it is dragged.
		transform.position = new Vector3(curPos.x,curPos.y,-11f);
	}
	
	void OnMouseUp() {
		puzzleBox.PuzzleTileDrop(gameObject);
	}
	
	void Update () {
	}
}
