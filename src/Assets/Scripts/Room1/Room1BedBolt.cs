using UnityEngine;

public class Room1BedBolt : MonoBehaviour {
	public GameObject bolt;
	public bool boltUnlocked;
	
	void Start () {
		boltUnlocked = false;
	}
	
	//Wrench dropped on the bed bolt (GameManager.TestItemCollision, tag BedBolt)
	public void TestBedBoltClick(){
		// Only the first wrench drop turns the bolt. Later drops do nothing.
		if(boltUnlocked){
			return;
		}
		AudioController.Play("RingBolt");
		iTween.RotateBy(bolt, iTween.Hash("z", 2f, "time", 1f, "easetype", "EaseOutQuad"));
		boltUnlocked = true;
	}
}
