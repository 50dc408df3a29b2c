using UnityEngine;
using System.Collections.Generic;

public class LightningManager : MonoBehaviour {

	public string animationName; 

	public string ambientGroup;
	public float lightningTimer = 15.0f;
	public List<Light> lightArray = new List<Light>();
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		lightningTimer -= Time.deltaTime;

		if(lightningTimer <= 0)
		{
			AudioController.Play(ambientGroup);
			foreach(Light _light in lightArray)
			{
				if(_light != null)
				{
					//get the animation count
					int anims = _light.animation.GetClipCount();
					//pick a random one
					string rand = (Random.Range(1, anims + 1)).ToString();
					print ("playing anim=" + rand);
					_light.animation.Play(animationName + rand);
				}
			}
			// The next strike comes 10 to 17 seconds later. Only the first strike uses the
			// inspector value.
			lightningTimer = Random.Range(10f, 17f);
		}
	}
}
