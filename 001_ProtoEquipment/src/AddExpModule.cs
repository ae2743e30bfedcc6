/*
 * Registers AddExpMainUI as UI 0 of the AddExp module, reports the module's id and name, and keeps
 * the module loaded when all UIs are closed.
 */
using UnityEngine;


public class AddExpModule : ASteinModuleBase
{


    public override void Startup(object param = null)
    {
        base.Startup(param);
    }
    bool JoinGame = false;
    /// <summary>
    /// Sets JoinGame when either a main load or a regular load completes. Other event types leave
    /// it as it is, and nothing here resets it to false.
    /// </summary>
    private void SteinCharacterManager_OnSceneLoadEvent(SceneLoadEventType eventType, float progress)
    {
        switch (eventType)
        {
            case SceneLoadEventType.MainLoadComplete:
                JoinGame = true;
                break;
            case SceneLoadEventType.LoadComplete:
                JoinGame = true;
                break;
        }
    }

    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(0, "AddExpMainUI", typeof(AddExpMainUI)));

    }

    public override void ProcessCustomCommand(int operation, object param)
    {

    }

    public override int ModuleID { get { return XBModuleDefine.DefineAddExp.MODULE_ID; } }

    public override string ModuleName { get { return "AddExp"; } }

    public override bool UnLoadWhenCloseAll { get { return false; } }


}
