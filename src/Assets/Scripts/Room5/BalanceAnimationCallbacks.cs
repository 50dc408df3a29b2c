using UnityEngine;

public class BalanceAnimationCallbacks : MonoBehaviour 
{
	public Room5Balance room5Balance;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void AnimMid()
	{
		// Pauses through Room5Balance, which must be assigned in the Inspector.
		room5Balance.PauseBalanceAnim();
	}
}
