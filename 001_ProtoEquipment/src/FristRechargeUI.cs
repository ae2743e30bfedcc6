/*
 * Shows the first-recharge reward screen from a 2826 response passed in as the open parameter,
 * plus a cell type that draws one reward. Widgets are cached by GameObject name as they assemble.
 * OnStart then stores the message, starts an effect on the button, labels the button from
 * awardState and hides the rest of the UI, and OnOpenComplete fills the reward grid. Clicking the
 * button sends 2801 or 2828 depending on awardState. ResetUI, reached through the module's RESET
 * command, moves the stored state to 2, and OnStop clears the grid, stops the effect and shows the
 * hidden UI again.
 */
using System.Collections.Generic;
using Albenor.Commons.Network;
using ProtoGoodsCommon;
using ProtoCharge;
using ProtoMarket;
using UnityEngine;


public class FristRechargeUI : ASteinUIBase
{
    UIScrollView mScroll;
    ContainerWidget mContain;
    GameObject mFlag;
    GameObject mExchargeBtn;
    UILabel mExchargeLabel;

    ParticleEffectProxy txEffect;

    UILabel desc;
    UILabel mWorthLabel;

    /// <summary>
    /// The open parameter, kept for the screen's life: its awardState and selectedDay decide the
    /// button text, the flag and what a click sends, and ResetUI writes to it.
    /// </summary>
    ProtoMarket.C2826_MarketChargeFirstDetailRespMessage mMsg2826;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched by GameObject name, and a name not listed leaves its field null;
        // OnStart and ShowGoodsItem use these fields, so each listed name must exist in the
        // layout.
        switch (widget.widgetGo.name)
        {
            case "Scroll":
                mScroll = widget.widgetGo.GetComponent<UIScrollView>();
                break;
            case "CONTAIN":
                mContain = widget as ContainerWidget;
                break;

            case "Flag":
                mFlag = widget.widgetGo;
                break;

            case "RECHARGE_BTN":
                mExchargeBtn = widget.widgetGo;
                // The button text sits on a child named Label, so mExchargeLabel depends on that
                // child existing.
                mExchargeLabel = mExchargeBtn.transform.Find("Label").GetComponent<UILabel>();
                break;

            case "Desc":
                desc = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Money":
                mWorthLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

        }
    }

    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }
    public override bool FullScreen { get { return true; } }

    public override void OnStart(object param = null)
    {
        mMsg2826 = param as ProtoMarket.C2826_MarketChargeFirstDetailRespMessage;

        // The effect is attached to the recharge button, so mExchargeBtn must already be
        // assembled; OnStop stops it and drops the reference.
        txEffect = new ParticleEffectProxy(mExchargeBtn);
        txEffect.SetAttachToPanel(true);
        txEffect.Play(23437.ToString());

        
        // States 0 to 3 each get their own button text, and any other value leaves the label as
        // assembled. The same value decides what OnClickRecharge sends.
        switch (mMsg2826.awardState)
        {
            case 0:                
                mExchargeLabel.text = ManualLangCommon.GetString(451);
                break;
            case 1:
                mExchargeLabel.text = ManualLangCommon.GetString(99148);
                break;
            case 2:
                mExchargeLabel.text = ManualLangCommon.GetString(99155);
                break;
            case 3:
                mExchargeLabel.text = ManualLangCommon.GetString(99154);
                break;
        }

        // Other UI stays hidden while this full-screen view is up; OnStop passes true to show it
        // again.
        CommonTools.ShowOrHideUI(false);
    }

    public override void OnStop(object param = null)
    {
        mContain.container.Clear();
        if(txEffect != null)
        {
            txEffect.Stop();
        }
        txEffect = null;
        CommonTools.ShowOrHideUI(true);
    }

    public override void OnOpenBegin()
    {
    }
 


    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // The grid is built only after opening has finished, from the message stored in OnStart.
        ShowGoodsItem();
    }

    public void OnClickRecharge()
    {
        // State 0 requests the charge list with 2801 and closes this screen. States 1 and 2 both
        // send the 2828 award request and keep the screen open. State 3 or any other value sends
        // nothing.
        switch(mMsg2826.awardState)
        {
            case 0:
                C2801_ChargeMoneyListReqMessage reqMsg = new C2801_ChargeMoneyListReqMessage();
                Notification notification = GameServerHelper.GetInstance().GetMessage(2801);
                notification.SetData(reqMsg);
                GameServerHelper.GetInstance().SendMessage(notification);
                SelfClose(null);
                break;
            case 1:
                C2828_MarketChargeFirstAwardReqMessage msg1 = new C2828_MarketChargeFirstAwardReqMessage();
                Notification note1 = GameServerHelper.GetInstance().GetMessage(2828);
                note1.SetData(msg1);
                GameServerHelper.GetInstance().SendMessage(note1);
                break;
            case 2:
                C2828_MarketChargeFirstAwardReqMessage msg2 = new C2828_MarketChargeFirstAwardReqMessage();
                Notification note2 = GameServerHelper.GetInstance().GetMessage(2828);
                note2.SetData(msg2);
                GameServerHelper.GetInstance().SendMessage(note2);
                break;
        }
    }

    public void OnClickClose()
    {
        SelfClose(null);
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.NO_ANIM; }
    }
     
    public  void ShowGoodsItem()
    {
        mWorthLabel.text = mMsg2826.worthGold.ToString();
        // The flag starts hidden and is shown only for selectedDay 1 or 2, so day 2 turns it on
        // and day 0 leaves it off.
        mFlag.SetActive(false);
        switch (mMsg2826.selectedDay)
        {
            case 0:
                break;
            case 1:
                mFlag.SetActive(true);
                break;
            case 2:
                mFlag.SetActive(true);
                break;
        }

        // The grid is cleared before the prefab and contents are set, so calling this again, as
        // OnSelectItemClick does, rebuilds the grid rather than appending to it. Only the first
        // entry of rewards is turned into cells.
        mContain.container.Clear();
        FirstRechargeGoods item = base.Module.LoadGameObject("GOODS_ITEM").EnsureComponent<FirstRechargeGoods>();
        mContain.SetPrefab(item);
        List<ItemCell> rmData =CommonTools.GetItemCell(mMsg2826.rewards[0], true);
        mContain.SetContents(rmData.ToArray());
        mContain.container.Reposition();      
    }

    public void OnSelectItemClick(GameObject item)
    {
        // The grid is rebuilt from mMsg2826, and the clicked object does not change the result.
        ShowGoodsItem();
    }


    public void ResetUI(object param)
    {
        // Writing 2 into the stored message makes a later click take the state-2 branch of
        // OnClickRecharge, which sends 2828.
        mMsg2826.awardState = 2;
        if(mMsg2826.selectedDay == 2)
        {
            mExchargeLabel.text = ManualLangCommon.GetString(99155);
        }
        else
        {
            mExchargeLabel.text = ManualLangCommon.GetString(99154);
        }

        // Only selectedDay 0 turns the flag on here; for days 1 and 2, ShowGoodsItem has already
        // shown it.
        switch (mMsg2826.selectedDay)
        {
            case 0:
                mFlag.SetActive(true);
                break;
        }
    }
}


/// <summary>
/// Draws one ItemCell in the reward grid (icon, amount, optional name, bind mark, quality frame,
/// level, effect and chip flag) and opens its tip when clicked.
/// </summary>
public class FirstRechargeGoods : ASUIItemBase
{
    private UILabel numLabel;
    private UISprite qualityFrame;
    private UIIcon icon;


    private UISprite bind;
    public UIButton mClick;
    private UILabel levelLabel;
    private UILabel nameLabel;
    private GameObject mEffect;


    private UISprite mChip;
    private ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "QUALITY":
                qualityFrame = (widget as SUISpriteWidget).sprite;
                break;
            case "ICON":
                icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "BIND":
                bind = (widget as SUISpriteWidget).sprite;
                break;
            case "COUNT":
                numLabel = (widget as SUILableWidget).lable;
                break;
            case "LEVEL":
                levelLabel = (widget as SUILableWidget).lable;
                break;
            case "Name":
                nameLabel = (widget as SUILableWidget).lable;
                break;
            case "CLICK":
                mClick = (widget as SUIButtonWidget).button;
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }

    }

    public override void SetContentImpl(object content)
    {
        mCell = content as ItemCell;
        // Turning the GameObject off and on again makes Unity run OnDisable and OnEnable on its
        // components before the new data is drawn.
        base.gameObject.SetActive(false);
        base.gameObject.SetActive(true);


        NGUITools.SetActive(icon.gameObject, true);
        icon.IconID = mCell.data.imageId;
        numLabel.text = CommonTools.GetChineseAmount(mCell.count);
        // The Name widget is optional in this layout; without it, the name is skipped.
        if (nameLabel != null)
        {
            nameLabel.text = mCell.data.name;                       
        }


        // The bind mark shows only when bindType is 1.
        NGUITools.SetActive(bind.gameObject, mCell.data.bindType == 1); 


        NGUITools.SetActive(qualityFrame.gameObject, true);
        CommonTools.SetQuality(qualityFrame, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(levelLabel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
    }

    public void OnClickGoods()
    {
        // Uses the cell stored by the last SetContentImpl.
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}
