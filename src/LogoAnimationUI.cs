using UnityEngine;

public class LogoAnimationUI : MonoBehaviour {

    public UISpriteAnimation logoAnimation;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Moves on to InitScene as soon as the logo animation stops.
        if (!logoAnimation.isPlaying)
        {
            Application.LoadLevel("InitScene");
        }
	}
}
