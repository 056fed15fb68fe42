/*
 * Lazily created singleton, kept across scene loads, that on first access loads the TasksLibrary
 * prefab from Resources and keeps its component. StartTask raises a static flag.
 */
using UnityEngine;

public class TaskManger : MonoBehaviour {

    public  TasksLibrary tasksLibrary;

    private static TasksGroup group01, group02,group03;

    private static TaskManger _inter = null;
    public static TaskManger inter
    {
        get
        {
            if (_inter == null)
            {
                GameObject obj = new GameObject();
                obj.name = "TaskManger";
                obj.AddComponent<TaskManger>();

                DontDestroyOnLoad(obj);
                _inter = obj.GetComponent<TaskManger>();
                // Init runs right after creation, so any caller going through inter sees the
                // library already loaded.
                _inter.Init();
            }
            return _inter;
        }
    }

    void Init()
    {
        GameObject library = Resources.Load("TasksLibrary") as GameObject;
        tasksLibrary = library.GetComponent<TasksLibrary>();
    }

    public static bool startTask = false;

    public void StartTask()
    {
        startTask = true;
    }

    public void Settlement()
    {
        
    }

	// Update is called once per frame
	void Update () {
	
	}
}
