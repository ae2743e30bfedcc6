/*
 * Registers the GameNotice main UI and routes server commands to it. A REPLANT command goes to
 * Receive and an UPDATE command goes to UpUIData.
 */
using UnityEngine;
using Albenor;
using Albenor.Commons.Network;
using ProtoGameNotice;
public class GameNoticeyModule : ASteinModuleBase
{
    public override int ModuleID
    {
        get { return XBModuleDefine.DefineGameNotice.MODULE_ID; }
    }
    public override string ModuleName
    {
        get { return "GameNotice"; }
    }

    protected override void RegistUIs()
    {

        RegistUI(new UIRegisttryData(XBModuleDefine.DefineGameNotice.UI_Main, "GameNotice",
                                         typeof(GameNoticeUI), false));
    }
    public bool AwardGray;

    #region 消息
    public override void ProcessCustomCommand(int operation, object param)
    {
        GameNoticeUI GameNoticeUI = GetOpennedUi(XBModuleDefine.DefineGameNotice.UI_Main) as GameNoticeUI;
        // If the main panel is not open, the reply is dropped without being stored anywhere, and
        // any other operation code is ignored.
        if (null == GameNoticeUI)
        {
            return;
        }

        switch (operation)
        {
            case XBModuleDefine.DefineGameNotice.UI_GAMENOTICE_REPLANT:       //领取奖励返回
                GameNoticeUI.Receive(param);
                break;
            case XBModuleDefine.DefineGameNotice.UI_GAMENOTICE_UPDATE:        //收到打开界面返回
                GameNoticeUI.UpUIData(param);
                break;
            default:
                break;
        }
    }
    #endregion
}
