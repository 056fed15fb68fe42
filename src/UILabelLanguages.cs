/*
 * On start, replaces the text of a UILabel on the same object with the localized text for the
 * chosen key.
 */
using UnityEngine;

public class UILabelLanguages : MonoBehaviour {

    public Languages languagesText = Languages.Score;

	// Use this for initialization
	void Start () {
        if (GetComponent<UILabel>() != null)
        {
            GetComponent<UILabel>().text = GameLanguage.GetText(languagesText);
        }
	}
}
