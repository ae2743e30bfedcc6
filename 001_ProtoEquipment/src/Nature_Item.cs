/*
 * Plain data holder pairing two settable strings, Original and Change, each backed by a private
 * field with no validation or conversion.
 */
using UnityEngine;

public class Nature_Item
{
    /// <summary>
    /// 原文
    /// </summary>
    private string original;
    public string Original
    {
        get { return original; }
        set { original = value; }
    }

    /// <summary>
    /// 平仮名か片仮名
    /// </summary>
    private string change;
    public string Change
    {
        get { return change; }
        set { change = value; }
    }
}
