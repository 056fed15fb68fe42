/*
 * Road segment with an end point and a serialized list of roads that may follow it, used to pick
 * the next connected road. The add methods keep the list free of duplicates, and the bulk add also
 * skips roads whose canLoad is off.
 */
using UnityEngine;
using System.Collections.Generic;

public class Road : MonoBehaviour{

    public Transform endPoint;

    [SerializeField]
    private List<Road> _connectRoads = new List<Road>();

    public bool canLoad = true;

    public List<Road> connectRoads { get { return _connectRoads; } }

    /// <summary>
    /// 随机获取一个链接的道路
    /// </summary>
    /// <returns></returns>
    public Road GetRandomConnectRoad()
    {
        // With int arguments, Random.Range excludes the upper bound, so any index from 0 to
        // Count−1 can be returned; the list must not be empty.
        return _connectRoads[Random.Range(0, _connectRoads.Count)];
    }
    /// <summary>
    /// 根据下标获取一个有连接的道路
    /// </summary>
    /// <param name="inex"></param>
    /// <returns></returns>
    public Road GetConnectRoad(int inex)
    {
        // Indexes at or past Count return null.
        if (inex < _connectRoads.Count)
        {
            return _connectRoads[inex];
        }
        return null;
    }
    /// <summary>
    /// 添加一个链接道路
    /// </summary>
    /// <param name="road"></param>
    public void AddConnectRoad(Road road)
    {
        if (!_connectRoads.Contains(road))
        {
            _connectRoads.Add(road);
        }
        else
        {
            Debug.Log("队列中已经包含了这个对象!");
        }
    }
    public void AddRangeConnectRoads(List<Road> roads)
    {
        for (int i = 0; i < roads.Count; i++)
        {
            if (roads[i].canLoad && !_connectRoads.Contains(roads[i]))
                _connectRoads.Add(roads[i]);
        }
    }
    /// <summary>
    /// 移除一个链接道路
    /// </summary>
    /// <param name="road"></param>
    public void RemoveConnectRoad(Road road)
    {
        _connectRoads.Remove(road);
    }
    /// <summary>
    /// 移除所有链接道路
    /// </summary>
    public void ClearConnectRoads()
    {
        _connectRoads.Clear();
    }
}
