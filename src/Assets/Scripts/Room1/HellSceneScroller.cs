/*
 * Scrolls the material's texture with time. Only the vertical offset is wrapped into 0 to 1.
 */
using UnityEngine;

public class HellSceneScroller : MonoBehaviour {
	
	public Vector2 speed;
			
	void LateUpdate() {
		
		float x = Time.time * speed.x;
		float y = Time.time * speed.y;

		renderer.material.mainTextureOffset = new Vector2(x, y % 1);

	}
}
