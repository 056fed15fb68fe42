using UnityEngine;

public class RotateObject : MonoBehaviour {

	public Vector3 rotateDir;
	Transform myTransform;
	
	void Start(){
		myTransform=gameObject.transform;
	}
	// Update is called once per frame
	void Update () {
		// rotateDir is in degrees per second, as it is scaled by frame time.
		myTransform.Rotate(rotateDir*Time.deltaTime);
	}
}
