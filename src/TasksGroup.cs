/*
 * Serializable list of tasks, hidden in the inspector, with a count and an index lookup. Lookups
 * at or past the count return null, and added tasks keep their order, duplicates included.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 一整组任务
/// </summary>
[System.Serializable]
public class TasksGroup {

    [HideInInspector]
    [SerializeField]
    private List<Task> tasks = new List<Task>();

    public int taskCount { get { return tasks.Count; } }

    /// <summary>
    /// 获得一个任务
    /// </summary>
    /// <param name="inex"></param>
    /// <returns></returns>
    public Task GetTask(int inex)
    {
        if (inex < taskCount)
        {
            return tasks[inex];
        }
        return null;
    }

    public void AddTask(Task task)
    {
        tasks.Add(task);
    }
}
