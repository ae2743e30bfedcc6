/*
 * Serializable shape: an error code plus entries of roleId, key and illegal flag.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[Serializable]
public class UpLoadInfo
{
    public int errorCode;
    public List<Data> data;
}

[Serializable]
public class Data
{
    public string roleId;
    public string key;
    public bool illegal;
}
