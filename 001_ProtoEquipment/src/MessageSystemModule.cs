/*
 * Registers the main list UI and the small tip UI, and routes the two custom commands the message
 * code sends. ChangeMessageNumber refreshes the main UI when it is open, otherwise updates the
 * tip's count, otherwise opens the tip. CloseSystemMessageTipUI closes the tip if it is open.
 * param is not read; both commands take data from MessageSystemManager directly.
 */
using System;
using UnityEngine;

public class MessageSystemModule : ASteinModuleBase  
{


    public enum OpType
    {
        ChangeMessageNumber,
        CloseSystemMessageTipUI
    }

    /// <summary>
    /// These values are the UI ids passed to OpenUI, CloseUI, IsOpen and GetOpennedUi.
    /// </summary>
    public enum UIIndex
    {
        MessageSystemMainUI,
        MessageSystemTipUI
    }

    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(
           (int)UIIndex.MessageSystemMainUI,
           typeof(MessageSystemMainUI).Name,
           typeof(MessageSystemMainUI),
           false));
        RegistUI(new UIRegisttryData(
          (int)UIIndex.MessageSystemTipUI,
          typeof(MessageSystemTipUI).Name,
          typeof(MessageSystemTipUI),
          false));
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            case (int)OpType.ChangeMessageNumber:
                {
                    // The main UI takes priority; the tip is touched only when the main UI is not
                    // open.
                    MessageSystemMainUI mMainSystemMessageUI = GetOpennedUi((int)UIIndex.MessageSystemMainUI) as MessageSystemMainUI;
                    if (mMainSystemMessageUI != null)
                    {
                        mMainSystemMessageUI.RefreshMessages(MessageSystemManager.GetInstance().MessageList);
                    }
                    else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMessageSystem.MODULE_ID, (int)UIIndex.MessageSystemTipUI))
                    {
                        MessageSystemTipUI SystemMessageTipUI = GetOpennedUi((int)UIIndex.MessageSystemTipUI) as MessageSystemTipUI;
                        SystemMessageTipUI.FreshMessageNum(MessageSystemManager.GetInstance().MessageList.Count);
                    }
                    else
                    {
                        // The tip is opened without a param.
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMessageSystem.MODULE_ID, (int)UIIndex.MessageSystemTipUI);
                    }
                    break;
                }
            case (int)OpType.CloseSystemMessageTipUI:
                {
                    if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMessageSystem.MODULE_ID, (int)UIIndex.MessageSystemTipUI))
                    {
                        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMessageSystem.MODULE_ID, (int)UIIndex.MessageSystemTipUI);
                    }
                }
                break;

        }
    }
    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineMessageSystem.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "MessageSystem";
        }
    }
}
