using UnityEngine;

/*
Class Name: PuzzleBox
Description: Tile puzzle - a dropped tile snaps into the nearest slot in reach, or goes back to where it started when that slot is taken or none is in reach.
Solved when every slot holds the tile whose arrowIndex is that slot's index.
*/
public class PuzzleBox : MonoBehaviour {
	
	public GameObject[] slots;
	public GameObject[] slotTiles;
	public float snapDistance = 1f;
	public bool puzzleSolved;
	
	void Start () {
		slotTiles = new GameObject[slots.Length];
	}
	
	public void PuzzleTileDrop(GameObject tile) {
		//Free the slot it came from
		for(int i = 0; i < slotTiles.Length; i++) {
			if(slotTiles[i] == tile) {
				slotTiles[i] = null;
			}
		}
		//Nearest slot on the box face
		int nearest = -1;
		float nearestDistance = snapDistance;
		for(int i = 0; i < slots.Length; i++) {
			Vector3 d = slots[i].transform.position - tile.transform.position;
			// Depth is ignored, so only distance across the box face counts.
			d.z = 0;
			float distance = d.magnitude;
			// The search starts at snapDistance, so farther slots never match. On a tie the later
			// slot wins.
			if(distance <= nearestDistance) {
				nearest = i;
				nearestDistance = distance;
			}
		}
		if(nearest == -1 || slotTiles[nearest] != null) {
			PuzzleBoxTileClick tileClick = tile.GetComponent<PuzzleBoxTileClick>();
			tile.transform.position = tileClick.startingPosition;
			return;
		}
		tile.transform.position = slots[nearest].transform.position;
		slotTiles[nearest] = tile;
		
		//Check the solution
		for(int i = 0; i < slotTiles.Length; i++) {
			// Any empty slot or any tile whose arrowIndex differs from its slot ends the check.
			if(slotTiles[i] == null || slotTiles[i].GetComponent<PuzzleBoxTileClick>().arrowIndex != i) {
				return;
			}
		}
		puzzleSolved = true;
		print("puzzle box solved");
	}
}
