/*
 * Animates a texture laid out as a grid of _uvTieX by _uvTieY frames. It moves the material's main
 * texture offset at _fps frames per second, counted from level load, and loops back to the first
 * frame after the last.
 */
using UnityEngine;

public class SpriteSheet : MonoBehaviour {
	
	public int _uvTieX = 1;
	public int _uvTieY = 1;
	public int _fps = 10;
	private Vector2 _size;
	
	private Renderer _myRenderer;
	private int _lastIndex = -1;
	

	void Start () {
		// Each frame covers 1/_uvTieX by 1/_uvTieY of the texture; with a 4 by 2 grid that is 0.25
		// by 0.5.
		_size = new Vector2(1f / _uvTieX, 1f / _uvTieY); 
		
        _myRenderer = renderer;  //获取该组件
		//检查配置
		if (_myRenderer == null)
		{
			enabled = false;
			return;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// Example: a 4 by 2 grid at 10 fps, 1.25 seconds in, gives 12 % 8 = frame 4.
		int index = (int)(Time.timeSinceLevelLoad * _fps) % (_uvTieX * _uvTieY); //得到当前贴图序号
		// The material is touched only when the frame changes, not every Update.
		if(index!=_lastIndex)
		{
			//计算索引
			int x = index % _uvTieX;
			// Frames run left to right and then row by row: frame 4 of a 4 by 2 grid is x 0, y 1.
			// The offset below flips y so row 0 is the top: 1 - 0.5 - 0.5 = 0.
			int y = index / _uvTieX;
			
			//移动贴图坐标
			Vector2 newoffset = new Vector2(x*_size.x,1-_size.y-y*_size.y);
			_myRenderer.material.SetTextureOffset("_MainTex",newoffset);
			
			_lastIndex = index;
		}
	}
}
