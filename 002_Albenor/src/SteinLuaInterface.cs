/*
 * Exposes a Lua environment API for UI code; every call routes through `CallLuaFunctionInternal`,
 * which here returns null.
 */
using UnityEngine;
using XLua;

/// <summary>
/// 在UI中提供一个lua执行环境模式
/// </summary>
public class SteinLuaInterface
{
    public  void Init()
    {
    }
    
    public  void DoString(string luaStr)
    {
    }

    public  void Release()
    {
    }

    /// <summary>
    /// lua侧自行加载该函数
    /// </summary>
    /// <param name="name">名字.</param>
    /// <param name="var">VAR.</param>
   public  void SetLuaVar(string name, object var)
    {
    }

    public void CallLuaFunction(string methodName, params object[] param)
    {
        CallLuaFunctionInternal(methodName,param);
    }

    public object[] CallLuaFunctionInternal(string methodName, params object[] param)
    {
        return null;
    }

   public int CallLuaFunc_int(string funcName, params object[] param)
    {
        // Logs the runtime type of the first result before converting it.
        Debug.Log(CallLuaFunctionInternal(funcName, param)[0].GetType());
        // Parsing the `ToString` text accepts any boxed numeric type whose text is an integer; a
        // fractional value such as 2.5 would fail `int.Parse`.
        return int.Parse(CallLuaFunctionInternal(funcName, param)[0].ToString()) ;
    }
   public float CallLuaFunc_float(string funcName, params object[] param)
    {
        return (float)CallLuaFunc_double(funcName, param);
    }

   public  double CallLuaFunc_double(string funcName, params object[] param)
    {
        // Unlike the int helper, this cast requires the boxed value to be exactly a double.
        return (double)CallLuaFunctionInternal(funcName, param)[0];
    }

   public string CallLuaFun_string(string funcName, params object[] param)
    {
        return (string)CallLuaFunctionInternal(funcName, param)[0];
    }

}
