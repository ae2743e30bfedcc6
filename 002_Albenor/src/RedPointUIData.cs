/*
 * Inspector list of red-point marker objects, each paired with an index.
 */
using UnityEngine;

[System.Serializable]
public class RedPointControlData
{
    public GameObject point;
    public int pointIndex;
}

public class RedPointUIData : MonoBehaviour
{
    public RedPointControlData[] PointList;
}
