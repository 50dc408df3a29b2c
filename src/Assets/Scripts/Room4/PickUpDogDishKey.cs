using UnityEngine;

public class PickUpDogDishKey : MonoBehaviour {

	public Room4DogDish room4DogDish;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void MouseDown()
	{
		// Key pickup and bowl shaking both go to the same Room4DogDish.
		room4DogDish.TakeKey();
	}
}
