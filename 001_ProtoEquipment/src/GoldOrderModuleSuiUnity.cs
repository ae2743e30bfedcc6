public partial class GoldOrderModule : ASteinModuleBase
{
    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineGoldOrder.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "GoldOrder";
        }
    }

    /// <summary>
    /// Sends an operation to whichever gold-order UI it targets. The three UIs are looked up first,
    /// and an operation is applied only if its target is open; otherwise it is dropped. For
    /// GET_REWARD and REFRESH_QUESTSTATE, param must be a boxed int, and for REFRESH_GIFTSTATE and
    /// SET_REWARDUPDATE_STATE it must be a bool, because these use direct casts. The message cases
    /// use as and pass null on a wrong type.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        // Results are cast with as, so a UI of another type under that ID is treated as not open.
        GoldOrderUI goldUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineGoldOrder.MODULE_ID, XBModuleDefine.DefineGoldOrder.UI_GOLDORDER) as GoldOrderUI;
        GoldOrderQuestUI questUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineGoldOrder.MODULE_ID, XBModuleDefine.DefineGoldOrder.UI_QUEST) as GoldOrderQuestUI;
        GoldOrderRewardPreviewUI previewUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineGoldOrder.MODULE_ID, XBModuleDefine.DefineGoldOrder.UI_REWARD_PREVIEW) as GoldOrderRewardPreviewUI;

        switch (operation)
        {
            case XBModuleDefine.DefineGoldOrder.REFRESH_REWARDPANEL:
                if (goldUI != null)
                {
                    goldUI.RefreshRewardPanel(param as ProtoGoldOrder.C1630_GoldOrderPanelRespMessage);
                }
                break;
            case XBModuleDefine.DefineGoldOrder.REFRESH_REWARDLIST:
                if (goldUI != null)
                {
                    goldUI.RefreshRewardList(param as ProtoGoldOrder.C1631_GoldOrderRewardListRespMessage);
                }
                break;
            case XBModuleDefine.DefineGoldOrder.GET_REWARD:
                if (goldUI != null)
                {
                    goldUI.GetRewardSuccess((int)param);
                }
                break;
            case XBModuleDefine.DefineGoldOrder.REFRESH_QUESTPANEL:
                if (questUI != null)
                {
                    questUI.RefreshQuestPanel(param as ProtoGoldOrder.C1638_GoldOrderQuestPanelRespMessage);
                }
                break;
            case XBModuleDefine.DefineGoldOrder.REFRESH_QUESTSTATE:
                if (questUI != null)
                {
                    questUI.RefreshQuestState((int)param);
                }
                break;
            case XBModuleDefine.DefineGoldOrder.REFRESH_GIFTSTATE:
                if (questUI != null)
                {
                    questUI.SetGiftState((bool)param);
                }
                break;

            // This is the only operation aimed at the reward preview UI.
            case XBModuleDefine.DefineGoldOrder.SET_REWARDUPDATE_STATE:
                if (previewUI != null)
                {
                    previewUI.SetRewardUpdateBtnState((bool)param);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Registers the module's seven UIs by ID, name and class. The IDs that ProcessCustomCommand
    /// and the other gold-order UIs use must match these.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineGoldOrder.UI_MAIN, "GoldOrderMainUI", typeof(GoldOrderMainUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineGoldOrder.UI_GOLDORDER, "GoldOrderUI", typeof(GoldOrderUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineGoldOrder.UI_EXCHANGE, "GoldOrderExchangeUI", typeof(GoldOrderExchangeUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineGoldOrder.UI_LEVELUP, "GoldOrderLevelUpUI", typeof(GoldOrderLevelUpUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineGoldOrder.UI_REWARD_PREVIEW, "GoldOrderRewardPreviewUI", typeof(GoldOrderRewardPreviewUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineGoldOrder.UI_BUY_ACTIVE, "GoldOrderBuyActiveUI", typeof(GoldOrderBuyActiveUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineGoldOrder.UI_QUEST, "GoldOrderQuestUI", typeof(GoldOrderQuestUI), false));
    }
}
