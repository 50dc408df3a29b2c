// Stand-in for ClockStone Audio Toolkit's AudioObject, a plain stand-in: one sound's id, volume and playing state, no sound.
using UnityEngine;

public class AudioObject : Object {

	public string id;
	public float volume { get; set; }
	bool playing;

	public AudioObject(string id) {
		this.id = id;
		name = id;
		volume = 1;
		playing = true;
	}

	public bool IsPlaying() {
		return playing;
	}

	public void Stop() {
		playing = false;
	}

	public void Stop(float fadeOutLength) {
		playing = false;
	}

	public void FadeIn(float fadeInTime) {
	}
}
