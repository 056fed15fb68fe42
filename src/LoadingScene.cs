/*
 * Scene switch in two steps. The static LoadLevel stamps the time, stores the target and opens the
 * Loading scene. That scene's Update then loads the target once half a second has passed, and
 * isLoad stops the load from repeating.
 */
using UnityEngine;

public class LoadingScene : MonoBehaviour
{

    static float time = 0;


    static string levelName;
    static bool isLoad = false;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Time.time - time > 0.5f && !isLoad)
        {
            Application.LoadLevel(levelName);
            isLoad = true;
        }
    }

    public static void LoadLevel(string level)
    {
        time = Time.time;

        Application.LoadLevel("Loading");

        levelName = level;
        isLoad = false;
    }
}
