/*
 * Runs a module whose behaviour lives in a Lua script. Startup, ProcessCustomCommand, RegistUIs,
 * ModuleID and ModuleName each call a Lua function of that name through mLuaInterface. SetLua must
 * come first, since the field is null until then. It drops any previous interface, runs the
 * script, then hands this module to Lua's SetLuaModule.
 */
using UnityEngine;

public class SteinLuaModule : ASteinModuleBase
{
    private SteinLuaInterface mLuaInterface=null;

    public SteinLuaModule():base()
    {
    }

    public override void Startup(object param)
    {
        base.Startup(param);
        mLuaInterface.CallLuaFunction("Startup", param);
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        mLuaInterface.CallLuaFunction("ProcessCustomCommand", operation, param);
    }

    protected override void RegistUIs()
    {
        mLuaInterface.CallLuaFunction("RegistUIs");
    }

    public override void RegistUI(UIRegisttryData regist)
    {
        base.RegistUI(regist);
    }

    public override int ModuleID
    {
        get
        {
            // Evaluated by a Lua call on every read, not cached.
            return mLuaInterface.CallLuaFunc_int("GetModuleID");
        }
    }

    public override string ModuleName
    {
        get
        {
            return mLuaInterface.CallLuaFun_string("GetModuleName");
        }
    }

    public void SetLua(string script)
    {
        ReleaseLua();
        mLuaInterface = new SteinLuaInterface();
        mLuaInterface.Init();
        mLuaInterface.DoString(script);
        mLuaInterface.CallLuaFunction("SetLuaModule", this);
    }

    protected void ReleaseLua()
    {
        if (mLuaInterface != null)
        {
            mLuaInterface.Release();
            mLuaInterface = null;
        }
    }

    public override void Terminate(object param)
    {
        // Lua is released before the base Terminate runs.
        ReleaseLua();
        base.Terminate(param);
    }

    public void LuaTest()
    {
        Debug.Log("LuaTest");
    }
}
