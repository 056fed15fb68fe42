/*
 * Base for panels that report themselves as shown when their own GameObject is active.
 */
using UnityEngine;

public class GameUIBase : MonoBehaviour {

    public bool isShow { get { return gameObject.activeSelf; } }


}
