/*
 * Plugs the limited-activity module into the module base. It reports its ID from the module
 * definition table and the name "LimitActivity". ProcessCustomCommand and RegistUIs are left
 * empty, so it handles no commands and registers no UI.
 */
using Albenor;
using UnityEngine;
using ProtoCommon;

public class LimitActivityModule : ASteinModuleBase
{


    #region 构造
    public LimitActivityModule()
    {

    }



    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineLimitActivity.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "LimitActivity";
        }
    }

    #endregion 构造

    /// <summary>
    /// Sent自定义命令。
    /// </summary>
    /// <param name='operation'>
    /// Operation.
    /// </param>
    /// <param name='param'>
    /// Parameter.
    /// </param>
    public override void ProcessCustomCommand(int operation, object param)
    {

    }

    /// <summary>
    /// 注册界面
    /// </summary>
    protected override void RegistUIs()
    {
    }
}
