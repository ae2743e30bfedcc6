/*
 * Lists the GameObjects that `ASteinUIBase.HideUIPart` deactivates.
 */
using UnityEngine;

public class HideUIData : MonoBehaviour {
    public GameObject[] hideDataList;
}
