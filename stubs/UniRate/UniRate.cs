// Stand-in for UniRate, a plain stand-in: no network here, a rating prompt is only counted and printed.
using UnityEngine;

public class UniRate {

	static UniRate instance;
	public static UniRate Instance { get { if (instance == null) instance = new UniRate(); return instance; } }
	public int promptCount;

	public void RateIfNetworkAvailable() {
		promptCount++;
		MonoBehaviour.print("no network here: rating prompt asked for");
	}
}
