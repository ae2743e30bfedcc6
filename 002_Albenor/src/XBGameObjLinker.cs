/*
 * Maps string keys to GameObjects from serialized pairs, building a dictionary in Start. GetObj
 * returns component T on the mapped object, or null for an unknown key or before Start.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class Linker
{
    public string key;

    public GameObject target;
}

public class XBGameObjLinker : MonoBehaviour {
    public List<Linker> data;

    private Dictionary<string, GameObject> DataMap = new Dictionary<string,GameObject>();

	void Start () {
        DataMap.Clear();
	    for (int i=0;i<data.Count;i++)
        {
            // A repeated key throws from Dictionary.Add.
            DataMap.Add(data[i].key,data[i].target);
        }
	}
    /// <summary>
    /// 获取GameObject
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="key"></param>
    /// <returns></returns>
    public T GetObj<T>(string key) where T : Component
    {
        if (DataMap.ContainsKey(key))
            return DataMap[key].GetComponent<T>();
        return null;
    }
}
