using UnityEngine;

public class Dashboard : MonoBehaviour {

    public float value;

    public Transform pointer;

    private float maxValue = 213;

	// Update is called once per frame
	void Update () {
        // value 0.5 turns the pointer 106.5 degrees about Z, and 1 turns it the full 213.
        pointer.localEulerAngles = new Vector3(0, 0, maxValue * value);
	}
}
