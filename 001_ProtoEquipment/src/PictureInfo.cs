/*
 * Serializable data holders: a wrapper that exposes a list as a serialized field, version info,
 * and a picture response with an error code and role data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Serialization<T>
{
    /// <summary>
    /// Private but marked SerializeField, so Unity serializes the list.
    /// </summary>
    [SerializeField]
    private List<T> target;

    public Serialization(List<T> target)
    {
        this.target = target;
    }

    public List<T> ToList()
    {
        return target;
    }
}

[Serializable]
public class VersionInfo
{
    public string version;
    public string extend;
}

[Serializable]
public class PictureInfo
{
    public int errorCode;
    public PictureInfo.Data data;

    public class Data
    {
        public int roleId;
        public bool illegal;
        public string key;
    }
}
