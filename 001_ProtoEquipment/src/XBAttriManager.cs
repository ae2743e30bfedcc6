/*
 * Keeps integer attributes keyed by type and stores fractional values as fixed-point integers
 * scaled by 10000. OnAttChange is raised with the new value and a delta on each change. Types are
 * added with RegistAtt. GetAtt inserts a zero entry for an unregistered type, so ChangeAtt and
 * ChangeAttF also work on unregistered types. GetAttValue and GetAttValueF log an error and return
 * zero without inserting anything.
 */
using System.Collections.Generic;
using UnityEngine;
using Albenor;

/// <summary>
/// A struct, so a copy read from the dictionary must be written back after editing, as ChangeAtt
/// does.
/// </summary>
public struct XBAtt
{
    public int type;
    public int attValue;
    public XBAtt(int type, int value)
    {
        this.type = type;
        attValue  = value;
    }
}

public class XBAttriManager
{
    private const float FLOAT_VALUE_SCALE = 10000f;

    private Dictionary<int, XBAtt> mAttDic = new Dictionary<int, XBAtt>(new IntEqualityComparer());

    public XBAttriManager()
    {
    }

    public event XBAttChangeDele OnAttChange;
    private void InvokeOnAttChange(int type, int curValue, int delta)
    {
        if (OnAttChange != null)
        {
            OnAttChange(type, curValue, delta);
        }
    }

    public static float IntToFloat(int value)
    {
        return value / FLOAT_VALUE_SCALE;
    }

    /// <summary>
    /// The cast truncates toward zero: 0.12345f becomes 1234.5, then 1234, and reads back as
    /// 0.1234.
    /// </summary>
    public static int FloatToInt(float value)
    {
        return (int)(value * FLOAT_VALUE_SCALE);
    }

    /// <summary>
    /// Dictionary.Add throws if the type is already registered.
    /// </summary>
    public void RegistAtt(int type)
    {
        mAttDic.Add(type, new XBAtt(type, 0));
    }

    public void ChangeAtt(int type, int value)
    {
        XBAtt att=GetAtt(type);
        // Delta is old minus new, so changing 50 to 80 reports -30.
        int delta=att.attValue-value;
        att.attValue = value;
        mAttDic[type] = att;
        InvokeOnAttChange(type, value, delta);
    }

    public void ChangeAttF(int type, float value)
    {
        int i = FloatToInt(value);
        XBAtt att=GetAtt(type);
        int delta=att.attValue - i;
        att.attValue = i;
        mAttDic[type] = att;
        InvokeOnAttChange(type, i, delta);
    }

    public XBAtt GetAtt(int type)
    {
        try
        {
            return mAttDic[type];
        }
        catch(System.Exception ex)
        {
            Debug.LogWarning("Get Unregisted Att [" + type + "]" + ex.ToString());
            // After the warning, a zero entry is inserted so this and later reads of the type
            // succeed.
            mAttDic.Add(type, new XBAtt(type, 0));
            return mAttDic[type];
        }
    }

    public int GetAttValue(int attType)
    {
        try
        {
            XBAtt att = mAttDic[attType];
            return att.attValue;
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex.ToString());
            return 0;
        }
    }

    public float GetAttValueF(int attType)
    {
        try
        {
            XBAtt att = mAttDic[attType];
            return IntToFloat(att.attValue);
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex.ToString());
            return 0f;
        }
    }

}
