/*
 * Holds a UI's dynamic widget list and disables itself with an error when it has no parent.
 */
using System.Collections.Generic;
using UnityEngine;

public class DynamicUIData : MonoBehaviour {
	public List<DynamicUIControlData> widgetList;
    void Start()
    {
        if (transform.parent == null)//schemaUI父物体必须为UI节点，否则屏幕适配时被缩放
        {
            gameObject.SetActive(false);
            Debug.LogError("ui no root!! " + gameObject.name);
        }
    }
}
