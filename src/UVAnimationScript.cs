/*
 * Plays a sprite-sheet animation by stepping the material's texture offset through a countX by
 * countY grid, one cell every scrollSpeed seconds.
 */
using UnityEngine;

public class UVAnimationScript : MonoBehaviour {
	
	public float scrollSpeed=5;
	
	public int countX=4;
	public int countY=4;

	float time;

	float offsetX;
	float offsetY;
	
	Vector2 singleTexSize;
	
	// Use this for initialization
	void Start () {
		singleTexSize=new Vector2(1/(float)countX,1/(float)countY);
		renderer.material.mainTextureScale=singleTexSize;
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.time-time>scrollSpeed)
		{
			time=Time.time;
			offsetX+=1/(float)countX;
			// With countX 4, x goes 0, 0.25, 0.5, 0.75, then wraps as y steps up. After the last
			// row both reset, so all 16 cells cycle.
			if(offsetX>1-1/(float)countX)
			{
				offsetX=0;
				offsetY+=1/(float)countY;
			}
			if(offsetY>1-1/(float)countY)
			{
				offsetX=0;
				offsetY=0;
			}
			
			renderer.material.SetTextureOffset("_MainTex",new Vector2(offsetX,offsetY));
		}

	}
}
