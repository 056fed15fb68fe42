/*
 * Scene picker held as a static instance and hidden after Start. Tapping either scene tile moves
 * the highlight under it and starts at once. The first tile sets a day environment, any other tile
 * sets night, and the Game scene loads through the loading screen.
 */
using UnityEngine;

public class SceneSelectUI : MonoBehaviour {

    public static SceneSelectUI inter;
    public UIEventListener closeButton;

    public UIEventListener scene01, scene02;

    public GameObject selectLight;
    private GameObject selectObj;

	// Use this for initialization
	void Start () {
        inter = this;
        closeButton.onClick += closeButton_OnClick;
        scene01.onClick += scene_OnClick;
        scene02.onClick += scene_OnClick;

        gameObject.SetActive(false);
        selectObj = scene01.gameObject;
	}

    void closeButton_OnClick(GameObject go)
    {
        gameObject.SetActive(false);
    }

    void scene_OnClick(GameObject go)
    {
        selectObj = go;

        // Reparenting the highlight and zeroing its local position centres it on the tapped tile.
        selectLight.transform.parent = go.transform;
        selectLight.transform.localPosition = Vector3.zero;
        play_OnClick();
    }

    void play_OnClick()
    {
        if (selectObj == scene01.gameObject)
        {
            EnvironmentSetting.environmentType = EnvironmentType.day;
        }
        else
        {
            EnvironmentSetting.environmentType = EnvironmentType.night;
        }
        LoadingScene.LoadLevel("Game");
    }

    public static void Show()
    {
        inter.gameObject.SetActive(true);
    }
}
