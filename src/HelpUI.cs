/*
 * Help panel held as a static instance. Start records the instance, wires the close button and
 * hides the panel, and the static Show reactivates it.
 */
using UnityEngine;

public class HelpUI : MonoBehaviour {

    public static HelpUI inter;

    public UIEventListener closeButton;

	// Use this for initialization
	void Start () {
        inter = this;
        closeButton.onClick += closeButton_OnClick;
        gameObject.SetActive(false);
	}

    void closeButton_OnClick(GameObject go)
    {
        gameObject.SetActive(false);
    }

    public static void Show()
    {
        inter.gameObject.SetActive(true);
    }
}
