/*
 * Moves this object as a label's size changes, every frame. UpdatePos builds a target from the
 * label's position and width, or, when isHor is off, from its position and this object's start
 * height; isF picks the sign, changesValue offsets it and changesMul scales it. Start stores the x
 * offset from the first target, and Update places the object at the target plus that offset.
 */
using UnityEngine;

public class UIMatchLabelSize : MonoBehaviour {
	public UILabel label;
	public bool isHor = false;
	public bool isF = false;
	private Vector3 startPos;
	private Vector3 posDir;
	private Vector2 pos;
	private Vector2 targetPos;
	public float changesValue = 0;
	public float changesMul = 1;
	// Use this for initialization
	void Start () {
		startPos = transform.localPosition;
		UpdatePos();
		posDir = startPos - new Vector3(targetPos.x, startPos.y, startPos.z);
	}
	
	// Update is called once per frame
	void Update () {
		UpdatePos();
		transform.localPosition = new Vector3(targetPos.x, targetPos.y, startPos.z) + posDir;
	}

	void UpdatePos(){
		pos = new Vector2(label.transform.localPosition.x + label.width, label.transform.localPosition.y + label.height);
		int pm=1;
		if(!isF){pm=-1;}
		targetPos = new Vector2((label.transform.localPosition.x + pm*pos.x+changesValue)*changesMul, startPos.y);
		if(!isHor){
			targetPos = new Vector2(startPos.x,(label.transform.localPosition.y + pm*startPos.y+changesValue)*changesMul);
		}
	}
}
