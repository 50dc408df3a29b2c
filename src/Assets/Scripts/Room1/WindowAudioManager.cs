/*
 * Starts the exterior wind loop quietly and fades its volume between 0.25 and startVolume (0.65).
 * Each fade tweens from the current volume over 0.8 seconds and writes each step through
 * UpdateFade.
 */
using UnityEngine;
using System.Collections;

public class WindowAudioManager : MonoBehaviour {

	public AudioObject exteriorSFX;
	public float startVolume;

	// Use this for initialization
	void Start () {		
		exteriorSFX = AudioController.Play ("WindRushLoop");
		startVolume = 0.65f;
		// Starts at the faded-out level, so FadeOut right after Start changes nothing.
		exteriorSFX.volume = 0.25f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void FadeOut() {
		Hashtable config = iTween.Hash("from", exteriorSFX.volume, 
		                               "to", 0.25f,
		                               "time", 0.8f,
		                               "onupdate", "UpdateFade");
		iTween.ValueTo (gameObject, config);
	}

	public void FadeIn() {
		Hashtable config = iTween.Hash("from", exteriorSFX.volume, 
		                               "to", startVolume,
		                               "time", 0.8f,
		                               "onupdate", "UpdateFade");
		iTween.ValueTo (gameObject, config);
	}

	/// <summary>
	/// Called by iTween on each tween step with the interpolated volume.
	/// </summary>
	public void UpdateFade(float target) {
		exteriorSFX.volume = target;
	}
}
