/*
 * Serializable data for one task: id, icon, type, required amount and award.
 */
using UnityEngine;

/// <summary>
/// 每一项任务
/// </summary>
[System.Serializable]
public class Task{

    public int id;
    public Texture2D taskIcon;
    public TasksType type;
    public int need;
    public int award;
}
