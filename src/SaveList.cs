/*
 * Holds the preference key strings for saved gold, best score and bought cars.
 */
using UnityEngine;

/// <summary>
/// 记录存档字段
/// </summary>
public class SaveList {

    public const string playerGold = "PlayerGold";
    public const string playerBestScore = "PlayerBestScore";
    public const string buyCar = "BuyCar";
}
