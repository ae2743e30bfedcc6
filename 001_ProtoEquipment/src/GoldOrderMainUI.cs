/*
 * Hosts the gold-order tab bar and switches sub-panels that are opened through SteinModuleManager.
 * mToggleValue selects the tab: 0 is reward, 1 is quest and 2 is exchange. RefreshToggle sets the
 * three toggles and closes the other panels before it opens the chosen one. The panel response
 * given to OnStart is kept in mParam and handed to the reward panel only on the first
 * OpenRewardPanel call, then dropped. The exchange button sends a shop info request, message 470,
 * for the gold order's shop. Closing this UI closes all three sub-panels.
 */
using Albenor.Commons.Network;
using ProtoGoldOrder;
using UnityEngine;
using ProtoShop;

public class GoldOrderMainUI : ASteinUIBase
{
    /// <summary>
    /// Index of the selected tab. OnStart resets it to 0, and RefreshToggle acts on it.
    /// </summary>
    private int mToggleValue;
    private CommonCurrencyHelper mMoneyHelper;
    private ContainerWidget mTabContain;
    private UIToggle mRewardToggle;
    private UIToggle mQuestToggle;
    private UIToggle mExchangeToggle;

    /// <summary>
    /// Initial data for the reward sub-panel. It is cleared once OpenRewardPanel has run.
    /// </summary>
    private C1630_GoldOrderPanelRespMessage mParam;

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.CommonWithShadow; }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "TableContain":
                mTabContain = widget as ContainerWidget;
                break;

            case "money_component":
                // The currency helper is added here at assembly and initialised in OnOpenComplete.
                mMoneyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;

            case "RewardBtn":
                mRewardToggle = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = OnRewardClick;
                break;

            case "QuestBtn":
                mQuestToggle = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = OnMissionClick;
                break;
            
            case "ExchangeBtn":
                mExchangeToggle = widget.widgetGo.GetComponent<UIToggle>();
                // OnExchangeClick leaves mToggleValue unchanged, so this button does not move the
                // selected tab.
                mExchangeToggle.enabled = false;
                UIEventListener.Get(widget.widgetGo).onClick = OnExchangeClick;
                break;
        }
    }

    public override void OnOpenBegin()
    {
        
    }

    public override void OnStart(object param = null)
    {
        mParam = param as C1630_GoldOrderPanelRespMessage;
        mToggleValue = 0;
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mMoneyHelper.Init();

        RefreshToggle();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // The sub-panels are separate UIs opened through the module manager, so each one is closed
        // explicitly here.
        CloseRewardPanel();
        CloseMissionPanel();
        CloseExchangePanel();
    }

    /// <summary>
    /// Any value other than 0, 1 or 2 only updates the toggles and opens no panel.
    /// </summary>
    private void RefreshToggle()
    {
        mRewardToggle.Set(mToggleValue == 0);
        mQuestToggle.Set(mToggleValue == 1);
        mExchangeToggle.Set(mToggleValue == 2);

        if (mToggleValue == 0)
        {
            CloseMissionPanel();
            CloseExchangePanel();
            OpenRewardPanel();
        }
        else if (mToggleValue == 1)
        {
            CloseRewardPanel();
            CloseExchangePanel();
            OpenMissionPanel();
        }
        else if (mToggleValue == 2)
        {
            CloseRewardPanel();
            CloseMissionPanel();
            OpenExchangePanel();
        }
    }

    /// <summary>
    /// Clicking the tab that is already selected does nothing, so its panel is not closed and
    /// reopened.
    /// </summary>
    private void OnRewardClick(GameObject go)
    {
        if (mToggleValue == 0)
            return;

        mToggleValue = 0;
        RefreshToggle();
    }

    private void OnMissionClick(GameObject go)
    {
        if (mToggleValue == 1)
            return;

        mToggleValue = 1;
        RefreshToggle();
    }

    /// <summary>
    /// Only sends the shop request. It does not check the current tab and closes no panel.
    /// </summary>
    private void OnExchangeClick(GameObject go)
    {
        OpenExchangePanel();
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    /// <summary>
    /// Opens the panel only if it is not already open, but clears mParam either way, so later
    /// openings get null as their parameter.
    /// </summary>
    private void OpenRewardPanel()
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGoldOrder.MODULE_ID,XBModuleDefine.DefineGoldOrder.UI_GOLDORDER) == false)
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGoldOrder.MODULE_ID, XBModuleDefine.DefineGoldOrder.UI_GOLDORDER, mParam);
        mParam = null;
    }

    private void OpenMissionPanel()
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGoldOrder.MODULE_ID,XBModuleDefine.DefineGoldOrder.UI_QUEST) == false)
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGoldOrder.MODULE_ID, XBModuleDefine.DefineGoldOrder.UI_QUEST, null);
    }

    /// <summary>
    /// The shop ID comes from GoldOrderManager and is 0 if it was never set.
    /// </summary>
    private void OpenExchangePanel()
    {
        C0470_ShopInfoReqMessage data = new C0470_ShopInfoReqMessage();
        data.shopId = GoldOrderManager.GetInstance().GetShopID();

        Notification msg = GameServerHelper.GetInstance().GetMessage(470);
        msg.SetData<C0470_ShopInfoReqMessage>(data);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    /// <summary>
    /// Each close checks IsOpen first, so calling it for a panel that is not open does nothing.
    /// </summary>
    private void CloseRewardPanel()
    {
        if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGoldOrder.MODULE_ID,XBModuleDefine.DefineGoldOrder.UI_GOLDORDER))
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineGoldOrder.MODULE_ID, XBModuleDefine.DefineGoldOrder.UI_GOLDORDER);
    }

    private void CloseMissionPanel()
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGoldOrder.MODULE_ID,XBModuleDefine.DefineGoldOrder.UI_QUEST))
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineGoldOrder.MODULE_ID, XBModuleDefine.DefineGoldOrder.UI_QUEST);
    }

    private void CloseExchangePanel()
    {
        if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineGoldOrder.MODULE_ID,XBModuleDefine.DefineGoldOrder.UI_EXCHANGE))
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineGoldOrder.MODULE_ID, XBModuleDefine.DefineGoldOrder.UI_EXCHANGE);
    }
}
