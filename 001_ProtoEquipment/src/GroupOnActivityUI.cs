/*
 * Full-screen panel that lists group-on markets as tabs, built from the C2810 market list response
 * passed to OnStart. OnStart stores the message, opens chat UI 7 and hides the other UI.
 * ManualAssembleUI sets the tab prefab on the container bound during widget assembly.
 * OnOpenComplete fills the tabs and selects one, which sends a detail request. OnStop undoes the
 * OnStart changes and reports the message's close event if it has one. ClearRed lets callers hide
 * a tab's red point by market id.
 */
using Albenor.Commons.Network;

public class GroupOnActivityUI : ASteinUIBase
{

    ContainerWidget mContain;
    
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "BtnContain":
                {
                    mContain = widget as ContainerWidget;
                }
                break;
        }
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }
    public override string Displayer
    {
        get { return "Main"; }
    }
    public override bool FullScreen
    {
        get { return true; }
    }

    /// <summary>
    /// Read by OnOpenComplete for the tab list and the selected id, and by OnStop for the close
    /// event.
    /// </summary>
    ProtoMarket.C2810_MarketListRespMessage mMsg2810;
    public override void OnStart(object param = null)
    {
        mMsg2810 = param as ProtoMarket.C2810_MarketListRespMessage;
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7, null);
        CommonTools.ShowOrHideUI(false);
    }
    public override void OnStop(object param = null)
    {
        // Clears the tabs so that the next open builds them again from the new message.
        mContain.container.Clear();
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7, null);
        CommonTools.ShowOrHideUI(true);
        // A null or empty closeEvent sends nothing; any other value is reported with message 11.
        if (!string.IsNullOrEmpty(mMsg2810.closeEvent))
        {
            var message = new ProtoBase.C0011_RoleEventReportReqMessage();
            message.eventId = mMsg2810.closeEvent;
            Notification notification = GameServerHelper.GetInstance().GetMessage(11);
            notification.SetData<ProtoBase.C0011_RoleEventReportReqMessage>(message);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
    }
    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        GroupOnActivityTabItem item = SteinGeneralUtils.EnsureComponent<GroupOnActivityTabItem>(Module.LoadGameObject("GroupOnActivityTab"));
        // Relies on mContain having been bound by OnPostWidgetAssemble, because the loaded tab
        // becomes its item template.
        mContain.SetPrefab(item);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mContain.SetContents(mMsg2810.marketList.ToArray());

        // Selects the first tab whose marketId equals selectId, ticks its toggle and sends its
        // detail request. The loop stops at that match.
        bool isSelectId = false;
        for (int i = 0; i < mContain.container.Count; i++)
        {
            GroupOnActivityTabItem t = mContain.container.GetItem(i) as GroupOnActivityTabItem;
            if (t.mMenu.marketId == mMsg2810.selectId)
            {
                t.mBGBtn.value = true;
                t.OnClickSelect();
                isSelectId = true;
                break;
            }
        }
        //没匹配到id
        if (!isSelectId)
        {
            // Falls back to tab index 0. For example, with markets 1 and 2 and a selectId of 5,
            // market 1 is selected and its details are requested.
            GroupOnActivityTabItem t = mContain.container.GetItem(0) as GroupOnActivityTabItem;
            t.mBGBtn.value = true;
            t.OnClickSelect();
        }
    }

    public void OnClickClose()
    {
        // Sends command 10 to the group-on module before this panel closes itself.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineGroupOnActivity.MODULE_ID,10,null);
        SelfClose();
    }

    public void ClearRed(object param)
    {
        if(param == null)
        {
            return;
        }
        // param must be a boxed int. Only the first tab with that marketId has its red point
        // hidden; a null param does nothing.
        int marketId = (int)param;
        for (int i = 0; i < mContain.container.Count; i++)
        {
            GroupOnActivityTabItem t = mContain.container.GetItem(i) as GroupOnActivityTabItem;
            if (t.mMenu.marketId == marketId)
            {
                NGUITools.SetActive(t.mPoint,false);
                break;
            }
        }
    }
}
