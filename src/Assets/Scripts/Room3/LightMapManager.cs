using UnityEngine;

/*
Class Name: LightMapManager
Description: Swaps Room 3 between its dark ("actual") and lit lightmap sets. The baked maps are scene art, so only the state is kept
*/
public class LightMapManager : MonoBehaviour {
	
	public bool lightsOn;
	
	/// <summary>
	/// Only lightsOn changes here. The print just logs which set was asked for.
	/// </summary>
	public void LightmapSwap(bool on) {
		lightsOn = on;
		if(on) {
			print("lightmap: lit");
		} else {
			print("lightmap: actual");
		}
	}
}
