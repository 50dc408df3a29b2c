// Stand-in for ClockStone Audio Toolkit's AudioController, a plain stand-in: there is no sound device here. Play/PlayMusic
// return an AudioObject that keeps the id, volume and playing state; `played` lists the ids asked for (for tests).
using UnityEngine;
using System.Collections.Generic;

public static class AudioController {

	public static List<string> played = new List<string>();
	static List<AudioObject> objects = new List<AudioObject>();
	static AudioObject music;

	public static AudioObject Play(string audioID) {
		AudioObject audioObject = new AudioObject(audioID);
		played.Add(audioID);
		objects.Add(audioObject);
		return audioObject;
	}

	public static AudioObject PlayMusic(string audioID, float volume = 1, float delay = 0, float startTime = 0) {
		if (music != null) {
			music.Stop();
		}
		music = Play(audioID);
		music.volume = volume;
		return music;
	}

	public static void StopAll(float fadeOut) {
		foreach (AudioObject audioObject in objects) {
			audioObject.Stop(fadeOut);
		}
		objects.Clear();
	}

	public static void Reset() {
		played.Clear();
		objects.Clear();
		music = null;
	}
}
