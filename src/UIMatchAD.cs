using UnityEngine;

public class UIMatchAD : MonoBehaviour {

    int adHight = 0;

    Vector3 startPos;

    public int mul = 1;

	// Use this for initialization
	void Start () {
        startPos = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
        // Moves only when the ad height changes, by height times mul, e.g. 50 with mul -1 moves
        // down 50.
        if (adHight != ADManger.ADHight)
        {
            adHight = ADManger.ADHight;

            transform.localPosition = new Vector3(startPos.x, startPos.y + adHight * mul, startPos.z);
        }
	}
}
