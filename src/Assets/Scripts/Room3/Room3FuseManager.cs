using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Fuse puzzle with five slots. Slots 0, 3 and 4 start empty and are filled by fuses 1, 2 and 3.
/// </summary>
public class Room3FuseManager : MonoBehaviour
{
	public Room3InspectPuzzleBox room3InspectPuzzleBox;
	public LightMapManager lightMapManager;
	public Room3LightSwitch room3LightSwitch;
	public Light stairTopLight;
	public GameObject stairTopClue;
	public GameObject insertFuseTarget;
	public int numberFusesInserted;
	public bool allFusesInserted;
	public List<GameObject> fuseList;
	public List<GameObject> origFuseList;
	public GameObject selectedFuse;
	public GameObject currentFuse;
	public bool fuseIsMoving;
	public GameObject rotateFuse;
	public bool fusesSetCorrectly;
	public bool allowInput;
	
	void Start()
	{
		fuseList[0].SetActive(false);
		fuseList[3].SetActive(false);
		fuseList[4].SetActive(false);
		numberFusesInserted = 0;
		fuseIsMoving = false;
		// Snapshot of the starting slot order, taken before any swap. TestForCompletion compares
		// the current order against it.
		origFuseList = new List<GameObject>();
		foreach (GameObject fuse in fuseList)
		{
			origFuseList.Add(fuse);
		}
		insertFuseTarget.collider.enabled = false;
		fusesSetCorrectly = false;
		allowInput = true;
	}

	void Update()
	{
		
	}
	
	public void AddFuse(int fuseNum)
	{
		AudioController.Play("InsertFuse");
		if (fuseNum == 1)
		{
			fuseList[0].SetActive(true);
		}
		else if (fuseNum == 2)
		{
			fuseList[3].SetActive(true);
		}
		else if (fuseNum == 3)
		{
			fuseList[4].SetActive(true);
		}
		numberFusesInserted++;
		// After the third insert the target is hidden. The count is never lowered.
		if (numberFusesInserted == 3) 
		{
			insertFuseTarget.SetActive(false);
			allFusesInserted = true;
		}
		MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
		camera.flashUI.RemoveItem("fuse" + fuseNum);
	}
	
	/// <summary>
	/// Waits 2 s, then turns every fuse one full turn. Each tween calls PuzzleInitCompleted, so it
	/// runs once per fuse, and each run sets the same rotations.
	/// </summary>
	private IEnumerator SpinFuses()
    {
		yield return new WaitForSeconds(2.0f);
		fuseIsMoving = true;
		AudioController.Play("FuseTurn");

		foreach (GameObject fuse in fuseList)
		{
			// iTween RotateBy counts in whole turns, so 1.0 is 360 degrees.
			iTween.RotateBy(fuse, iTween.Hash("y", 1.0f, "time", 2.0f, "oncomplete", "PuzzleInitCompleted", "oncompletetarget", gameObject));
		}
		insertFuseTarget.SetActive(false);
    }
	
	public void PuzzleInitCompleted()
	{
		foreach (GameObject fuse in fuseList)
		{
			// code common to all fuses: they all need to be rotated straight forward
			fuse.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
		}
		
		fuseIsMoving = false;
	}
	
	public void LiftFuse(GameObject fuse)
	{
		// fuseIsMoving blocks all input until the running tween's callback clears it.
		if (fuseIsMoving || !allowInput) return;
		
		float raiseDelta = 0.2f;
		
		// CASE 1: no fuse is lifted so far. User can lift fuse.
		if (selectedFuse == null)
		{
			AudioController.Play("FuseUp");
			iTween.MoveBy(fuse, iTween.Hash("y", raiseDelta, "time", 0.2f, "easetype", "easeoutsine", "oncomplete", "ResetFuseMovingFlag", "oncompletetarget", gameObject));
			fuseIsMoving = true;
			selectedFuse = fuse;
		}
		// CASE 2: user selects same fuse as the currently lifted fuse. Fuse is lowered.
		else if (selectedFuse == fuse)
		{
			AudioController.Play("FuseDown");
			iTween.MoveBy(fuse, iTween.Hash("y", -raiseDelta, "time", 0.2f, "easetype", "easeoutsine", "oncomplete", "ResetFuseMovingFlag", "oncompletetarget", gameObject));
			fuseIsMoving = true;
			selectedFuse = null;
		}
		// CASE 3: user selects fuse that is not currently lifted. Replacement must occur.
		else
		{
			currentFuse = fuse;
			// The lifted fuse stays up. InitSwap raises the second one, then SwapFuses trades
			// their places.
			InitSwap();
		}
	}
	
	public void RotateFuse(GameObject fuse)
	{
		if (fuseIsMoving || !allowInput) return;
		
		// CASE 1: user is rotating a currently-lifted fuse - not allowed.
		if (selectedFuse != null)
		{	
			// user is rotating the same fuse as the currently-lifted fuse, so just drop the currently lifted fuse.
			if (fuse == selectedFuse)
			{
				AudioController.Play("FuseDown");
				fuseIsMoving = true;
				iTween.MoveBy(fuse, iTween.Hash("y", -0.2f, "time", 0.2f, "easetype", "easeoutsine", "oncomplete", "ResetFuseMovingFlag", "oncompletetarget", gameObject));
				selectedFuse = null;
			}
			// user is rotating fuse that is not currently lifted - swap fuses
			else
			{
				currentFuse = fuse;
				InitSwap();
			}
		}
		// CASE 2: user is rotating a fuse that is not currently lifted: allowed
		else
		{
			AudioController.Play("FuseTurn");
			fuseIsMoving = true;
			rotateFuse = fuse;
			// 0.5 turns is 180 degrees. FuseTurnComplete then flips currentOrientation to match.
			iTween.RotateBy(fuse, iTween.Hash("y", 0.5f, "time", 0.5f, "oncomplete", "FuseTurnComplete", "oncompletetarget", gameObject));
		}
	}
	
	public void ResetFuseMovingFlag()
	{
		fuseIsMoving = false;
	}
	
	public void InitSwap()
	{
		fuseIsMoving = true;
		AudioController.Play("FuseDown");
		// Raises currentFuse by 0.2 so both fuses stand at the same height before they swap.
		iTween.MoveBy(currentFuse, iTween.Hash("y", 0.2f, "time", 0.2f, "easetype", "easeoutsine", "oncomplete", "SwapFuses", "oncompletetarget", gameObject));
	}
	
	public void SwapFuses()
	{
		AudioController.Play("FuseSwap");
		// determine indices of fuses to perform replacement
		int currInd = 0;
		int iSlct = 0;
		int iCurr = 0;
		
		foreach (GameObject fuse in fuseList)
		{
			if (fuse == selectedFuse)
			{
				iSlct = currInd;
			}
			else if (fuse == currentFuse)
			{
				iCurr = currInd;
			}
			currInd++;
		}
		
		// swap the two locations in the array (cryptic!)
		GameObject fuse1 = fuseList[iSlct];
		// The list order must follow slot positions, because TestForCompletion reads slots by
		// index.
		fuseList[iSlct] = fuseList[iCurr];
		fuseList[iCurr] = fuse1;
		
		// also exchange the world Coords of the two fuses
		Vector3 temp = currentFuse.transform.position;
		// Positions are swapped while both fuses are raised, so the -0.2 drops below lower both
		// into their new slots.
		currentFuse.transform.position = selectedFuse.transform.position;
		selectedFuse.transform.position = temp;
		
		// tween the fuses back into place, and reset move flag via callback
		
		float raiseDelta = -0.2f;

		iTween.MoveBy(selectedFuse, iTween.Hash("y", raiseDelta, "time", 0.2f, "easetype", "easeoutsine"));
		// Only the second tween calls TestForCompletion, which also clears the selection and
		// fuseIsMoving.
		iTween.MoveBy(currentFuse, iTween.Hash("y", raiseDelta, "time", 0.2f, "easetype", "easeoutsine", "oncomplete", "TestForCompletion", "oncompletetarget", gameObject));
	}
	
	public void FuseTurnComplete()
	{
		Fuse f = rotateFuse.GetComponent<Fuse>();
		f.currentOrientation = !f.currentOrientation;
		fuseIsMoving = false;
		TestForCompletion();
	}
	
	public void TestForCompletion()
	{
		selectedFuse = null;
		currentFuse = null;
		fuseIsMoving = false;
		
		int numPositionCorrectly = 0;
		int numRotatedCorrectly = 0;
		
		// Check for correct positions - evaluate for two possible solutions
		// FIRST set of positions
		if (fuseList[0] == (origFuseList[3]))
		{
			numPositionCorrectly++;
		}
		if (fuseList[1] == (origFuseList[4]))
		{
			numPositionCorrectly++;
		}
		if (fuseList[2] == (origFuseList[0]))
		{
			numPositionCorrectly++;
		}
		if (fuseList[3] == (origFuseList[2]))
		{
			numPositionCorrectly++;
		}
		if (fuseList[4] == (origFuseList[1]))
		{
			numPositionCorrectly++;
		}
		
		// SECOND set of positions, check only if FIRST fails
		if (numPositionCorrectly != 5)
		{
			numPositionCorrectly = 0;
			if (fuseList[0] == (origFuseList[3]))
			{
				numPositionCorrectly++;
			}
			if (fuseList[1] == (origFuseList[2]))
			{
				numPositionCorrectly++;
			}
			if (fuseList[2] == (origFuseList[0]))
			{
				numPositionCorrectly++;
			}
			if (fuseList[3] == (origFuseList[4]))
			{
				numPositionCorrectly++;
			}
			if (fuseList[4] == (origFuseList[1]))
			{
				numPositionCorrectly++;
			}
		}
		
		// check for correct rotations
		foreach (GameObject fuse in fuseList)
		{
			Fuse f = fuse.GetComponent<Fuse>();
			if (f.currentOrientation)
			{
				numRotatedCorrectly++;
			}
		}
		
		print("numPositionCorrectly=" + numPositionCorrectly);
		print("numRotatedCorrectly=" + numRotatedCorrectly);
		if ((numPositionCorrectly == 5) && (numRotatedCorrectly == 5))
		{
			fusesSetCorrectly = true;
			// The photo is removed only when both puzzles are solved. DieTurnComplete makes the
			// same check, so whichever puzzle finishes second removes it.
			if (room3InspectPuzzleBox.diePuzzleSolved)
			{
				MyCamera camera = FindObjectOfType(typeof(MyCamera)) as MyCamera;
				camera.flashUI.RemoveItem("photo");
			}
			lightMapManager.LightmapSwap(true);
			AudioController.Play("LightsOn");
			stairTopClue.SetActive(true);
			// Locks the fuses once solved. The light switch is forced on if it is off.
			allowInput = false;
			if (!room3LightSwitch.switchPosition)
			{
				room3LightSwitch.FlipSwitch();
			}
		}
		else
		{
			fusesSetCorrectly = false;
		}
	}
}
