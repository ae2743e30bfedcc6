/*
 * Drives the panel for raising several gold-order levels at once. The chosen amount lives in
 * mUpLevel. The min, max, add and sub buttons and the text input each change it, checking it
 * against the levels left (max level minus current level), and then send a preview request,
 * message 1636. OnStart draws the panel from a 1636 panel response, and RefreshLevelUpPanel takes
 * mUpLevel back from that response. OnSureClick sends the level-up request, message 1637, with the
 * current activity ID and the same amount.
 */
using System;
using System.Collections.Generic;
using Albenor.Commons.Network;
using ProtoGoldOrder;
using ProtoShop;
using UnityEngine;

public class GoldOrderLevelUpUI : ASteinUIBase
{
    private UILabel mIntro;
    private UILabel mBuyDesc;
    private UILabel mlevelNumber;
    private UIInput mInput;
    private ContainerWidget mPreviewContain;

    /// <summary>
    /// Number of levels to add, sent as upLevel in both requests. RefreshLevelUpPanel overwrites it
    /// with the server's value.
    /// </summary>
    private int mUpLevel;

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Intro":
                mIntro = (widget as SUILableWidget).lable;
                break;
            case "buyDesc":
                mBuyDesc = (widget as SUILableWidget).lable;
                break;
            // The same widget is both the label and a UIInput. Every change to its text calls
            // UpdateLevel, which sends a new preview request.
            case "levelNumer":
                mlevelNumber = (widget as SUILableWidget).lable;
                mInput = widget.widgetGo.GetComponent<UIInput>();
                EventDelegate.Add(mInput.onChange, UpdateLevel);
                break;
            case "PreviewGrid":
                mPreviewContain = widget as ContainerWidget;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // Loads the goods slot object and makes sure it carries GoldOrderGoodsTemplate before the
        // preview grid uses it as its prefab.
        var goodsItem = SteinGeneralUtils.EnsureComponent<GoldOrderGoodsTemplate>(Module.LoadGameObject("GOODS_ITEM"));
        mPreviewContain.SetPrefab(goodsItem);
    }

    public override void OnOpenBegin()
    {
        
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // The scroll components sit on the grid's parent. Each one is looked up separately and
        // skipped when it is absent.
        UIScrollView scrollView = mPreviewContain.container.transform.parent.GetComponent<UIScrollView>();
        UIPanel panel = mPreviewContain.container.transform.parent.GetComponent<UIPanel>();
        SpringPanel springPanel = mPreviewContain.container.transform.parent.GetComponent<SpringPanel>();
        // The spring is stopped and the clip offset zeroed before the reset, so the list does not
        // open where an earlier scroll or spring left it.
        if (springPanel != null)
        {
            springPanel.enabled = false;
        }
        if (panel != null)
        {
            panel.clipOffset = Vector3.zero;
        }

        if (scrollView != null)
        {
            scrollView.ResetPosition();
            scrollView.SetDragAmount(0f,0f,false);
            scrollView.transform.localPosition  = new Vector3(0, 60, 0);
        }
        mPreviewContain.widgetGo.transform.localPosition = new Vector3(0,60,0);
    }

    public override void OnStart(object param = null)
    {
        RefreshLevelUpPanel(param as C1636_GoldOrderUpLevelPanelRespMessage);
    }

    public void OnCloseClick()
    {
        SelfClose();
    }

    public void OnMinClick()
    {
        mUpLevel = 1;
        RequestLevelUpPanelData();
    }

    /// <summary>
    /// Asks for every remaining level: with max level 50 and current level 42, this requests 8.
    /// </summary>
    public void OnMaxClick()
    {
        mUpLevel = GoldOrderManager.GetInstance().GetMaxLevel() - GoldOrderManager.GetInstance().GetLevel();
        RequestLevelUpPanelData();
    }

    /// <summary>
    /// The value is limited only from above. With max 50, level 42 and mUpLevel already at 8, a
    /// click stays at 8 and still resends the request.
    /// </summary>
    public void OnAddClick()
    {
        mUpLevel++;
        int maxUpLevel = GoldOrderManager.GetInstance().GetMaxLevel() - GoldOrderManager.GetInstance().GetLevel();
        if (mUpLevel > maxUpLevel)
        {
            mUpLevel = maxUpLevel;
        }
        RequestLevelUpPanelData();
    }

    /// <summary>
    /// The value never goes below 1, so repeated clicks at 1 keep asking for 1.
    /// </summary>
    public void OnSubClick()
    {
        mUpLevel--;
        if (mUpLevel < 1)
        {
            mUpLevel = 1;
        }
        RequestLevelUpPanelData();
    }

    /// <summary>
    /// Uses mUpLevel as last set by the buttons, the input or the panel response.
    /// </summary>
    public void OnSureClick()
    {
        C1637_GoldOrderUpLevelReqMessage data = new C1637_GoldOrderUpLevelReqMessage();
        data.id = GoldOrderManager.GetInstance().GetActivityID();
        data.upLevel = mUpLevel;

        Notification msg = GameServerHelper.GetInstance().GetMessage(1637);
        msg.SetData<C1637_GoldOrderUpLevelReqMessage>(data);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    /// <summary>
    /// Text that CommonTools.IsNumic rejects is reset to "1" before parsing. The number is then
    /// capped at the levels left and raised to 1 if it is zero or negative. With 8 levels left,
    /// "99" becomes 8 and "abc" becomes 1.
    /// </summary>
    private void UpdateLevel()
    {
        if (!CommonTools.IsNumic(mInput.value))
        {
            mInput.value = "1";
        }

        int input = int.Parse(mInput.value);
        int maxUpLevel = GoldOrderManager.GetInstance().GetMaxLevel() - GoldOrderManager.GetInstance().GetLevel();
        if (input > maxUpLevel)
        {
            input = maxUpLevel;
        }

        if (input <= 0)
        {
            input = 1;
        }

        mUpLevel = input;
        RequestLevelUpPanelData();
    }

    private void RequestLevelUpPanelData()
    {
        C1636_GoldOrderUpLevelPanelReqMessage data = new C1636_GoldOrderUpLevelPanelReqMessage();
        data.id = GoldOrderManager.GetInstance().GetActivityID();
        data.upLevel = mUpLevel;

        Notification msg = GameServerHelper.GetInstance().GetMessage(1636);
        msg.SetData<C1636_GoldOrderUpLevelPanelReqMessage>(data);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    /// <summary>
    /// The amount comes from the response, not the local value, so the server's figure wins. The
    /// buy text receives the token cost, the token type name, the amount and the resulting level;
    /// at level 42, buying 8 shows 50.
    /// </summary>
    private void RefreshLevelUpPanel(C1636_GoldOrderUpLevelPanelRespMessage msg)
    {
        mUpLevel = msg.upLevel;
        mIntro.text = String.Format(ManualLangCommon.GetString(1002528), mUpLevel);
        mInput.value = mUpLevel.ToString();
        mBuyDesc.text = String.Format(ManualLangCommon.GetString(1002529), msg.tokenValue, CommonTools.GetTokenTypeName(msg.tokenType), mUpLevel, mUpLevel + GoldOrderManager.GetInstance().GetLevel());

        // The grid is cleared first and filled only when there are items, so a response without
        // items leaves it empty. Reposition runs in both cases.
        mPreviewContain.container.Clear();
        List<ItemCell> items = CommonTools.GetItemCell(msg.item);
        if(items != null && items.Count > 0)
        {
            mPreviewContain.container.SetContents(items.ToArray());
        }
        mPreviewContain.container.Reposition();

        // The scroll is reset after the new contents go in, so a refilled grid starts at its
        // beginning.
        UIScrollView scrollView = mPreviewContain.container.transform.parent.GetComponent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
            scrollView.SetDragAmount(0f, 0f, false);
        }
    }
}
