/*
 * Every 4 to 5 seconds plays a randomly chosen clip from animationList on this object's animation.
 */
using UnityEngine;
using System.Collections.Generic;

public class RoachManager : MonoBehaviour {
	public float roachTimer = 4f;
	public List<string> animationList = new List<string>();

	void Start () {
	
	}
	
	void Update () {
		roachTimer -= Time.deltaTime;
		if (roachTimer <= 0) {
			print ("play roach animation");
			// With int arguments Random.Range excludes the upper bound, so the index runs from 0
			// to Count - 1; an empty list would throw here.
			animation.Play(animationList[Random.Range(0,animationList.Count)]);
			roachTimer = Random.Range(4f,5f);
		}
	}
}
