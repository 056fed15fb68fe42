using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 任务通道
/// </summary>
public class TasksLibrary : MonoBehaviour {

    /// <summary>
    /// Serialized but hidden from the default inspector.
    /// </summary>
    [SerializeField]
    [HideInInspector]
    private List<TasksGroup> taskGroups = new List<TasksGroup>();

    public int taskGroupsCount { get { return taskGroups.Count; } }

    /// <summary>
    /// 添加一个任务组
    /// </summary>
    /// <param name="group"></param>
    public void AddGroup(TasksGroup group)
    {
        taskGroups.Add(group);
    }
    /// <summary>
    /// 移除一个任务组
    /// </summary>
    /// <param name="group"></param>
    public void RemoveGroup(TasksGroup group)
    {
        // Removing a group that isn't in the list does nothing.
        if (taskGroups.Contains(group))
        {
            taskGroups.Remove(group);
        }
    }
    /// <summary>
    /// 获得一个任务组
    /// </summary>
    /// <param name="inex"></param>
    /// <returns></returns>
    public TasksGroup GetGroup(int inex)
    {
        // An index past the end gives null.
        if (inex < taskGroups.Count)
        {
            return taskGroups[inex];
        }
        return null;
    }
}
