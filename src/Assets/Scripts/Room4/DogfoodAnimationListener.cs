using UnityEngine;

public class DogfoodAnimationListener : MonoBehaviour {
	
	public Room4DogDish room4DogDish;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void AnimationDone()
	{
		// Relays the animation's end to Room4DogDish; room4DogDish must be assigned.
		room4DogDish.DogfoodAnimationComplete();
	}
}
