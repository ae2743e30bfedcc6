/*
 * Shows a pop-up for the first item of a list of new goods and, after a five-second countdown or a
 * button press, equips or uses it. OnStart takes the list, OnOpenComplete checks the first item
 * and starts the timer, and each path out goes through CloseUI. CloseUI drops the first entry of
 * GetNewEuuipmentManager's list and, while in combat state, calls the module again with the rest,
 * so items are shown one after another. The list passed in by that manager is its own list object,
 * so the removal shortens the list this panel holds.
 */
using System;
using ProtoGoods;
using System.Collections.Generic;
using UnityEngine;

public class EquipmentImmediatelyMainUI : ASteinUIBase
{
    private UILabel mTopTitleName;
    private UILabel mCutDownTime;
    private UISprite mGoodsFrame;
    private UIIcon mGoodsIcon;
    private SteinTimer instanceTimer;
    private List<ItemCell> mEquipmentDataList;
    private ItemCell mCurGoods;
    private GameObject putOnBtn;
    private UILabel mButtonLabel;
    private UILabel mItemCountLabel;

    /// <summary>
    /// 穿戴按钮特效
    /// </summary>
    private ParticleEffectProxy buttonEffPar;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "EquipmentFrame":
                mGoodsFrame = (widget as SUISpriteWidget).sprite;
                break;

            case "EquipIcon":
                mGoodsIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;

            case "TopTitleLabel":
                mTopTitleName = (widget as SUILableWidget).lable;
                break;

            case "BottomLabel":
                mCutDownTime = (widget as SUILableWidget).lable;
                break;

            case "ButtonLabel":
                mButtonLabel = (widget as SUILableWidget).lable;
                break;

            case "ItemCount":
                mItemCountLabel = (widget as SUILableWidget).lable;
                break;
            case "PutOnButton":
                putOnBtn = widget.widgetGo;
                break;
        }
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override void OnStart(object param = null)
    {
        // A parameter that is not a List<ItemCell> leaves the list null, and OnOpenComplete then
        // closes the panel.
        mEquipmentDataList = param as List<ItemCell>;
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStop(object param = null)
    {
        if (instanceTimer != null)
        {
            instanceTimer.OnSteinTimerEvent -= HandleOnInstanceTimerEvent;
            instanceTimer.StopTimer();
            instanceTimer = null;
        }
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // An empty list, a missing first item or an item without data closes at once, which also
        // removes the first entry.
        if (mEquipmentDataList == null || mEquipmentDataList.Count <= 0)
        {
            CloseUI();
            return;
        }
        mCurGoods = mEquipmentDataList[0];
        if (mCurGoods == null || mCurGoods.data == null)
        {
            CloseUI();
            return;
        }
        // Only consumables, equipment, or GodWeaponGood with secondType 1 are shown; any other
        // item is closed and removed.
        if ((mCurGoods.data.type != GoodsDataType.Consumable) && (mCurGoods.data.type != GoodsDataType.Equipment) &&
            ((mCurGoods.data.type != GoodsDataType.GodWeaponGood) || (mCurGoods.data.secondType != 1)))

        {
            CloseUI();
            return;
        }
        CommonTools.SetQuality(mGoodsFrame, mCurGoods.data.qualityType);
        mTopTitleName.text = mCurGoods.data.name;
        mGoodsIcon.IconID = mCurGoods.data.imageId;

        // The button text is language string 200005 for equipment and 200002 for everything else.
        mButtonLabel.text = ManualLangCommon.GetString(mCurGoods.data.type == GoodsDataType.Equipment ? 200005 : 200002, false);

        // A count is shown only for stacks of two or more.
        mItemCountLabel.text = mCurGoods.count >= 2 ? mCurGoods.count.ToString() : string.Empty;
        if (instanceTimer == null)
        {
            // The timer is created once per open and released in OnStop, so a later open builds a
            // new one.
            instanceTimer = SteinTimer.GenerateCountDownTimer();
            instanceTimer.OnSteinTimerEvent += HandleOnInstanceTimerEvent;
        }
        // Counts down five seconds in one-second steps and then uses the item on its own.
        int waitTime = 5;
        mCutDownTime.text = string.Format(ManualLangCommon.GetString(420002, false), waitTime);
        instanceTimer.StartTimer(waitTime, 1f);
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    private void HandleOnInstanceTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.LOOP_EXEC_EPOCH)
        {
            // Adding 0.5 before truncation rounds to the nearest second, e.g. 3.4 shows 3 and 3.6
            // shows 4.
            int leftTimeVal = (int)(instanceTimer.LeftTime + 0.5);
            mCutDownTime.text = string.Format(ManualLangCommon.GetString(420002, false), leftTimeVal);
        }
        else if (eventType == SteinTimerEvent.LOOP_EXEC_DONE)
        {
            OnClickUse();
        }
    }

    public void PutOnButton()
    {
        OnClickUse();
    }

    public void ClickGoods()
    {
        TipsUtils.OpenTips(TipsSource.None, mCurGoods);
    }

    public void OnClickUse()
    {
        if (mCurGoods == null || mCurGoods.data == null)
        {
            CloseUI();
            return;
        }
        ItemCell itemCell = mCurGoods;
        if (itemCell.data.type == GoodsDataType.Equipment)
        {
            // Equipment is worn through message 501 with type 0 and the item's instance id.
            C0501_GoodsDoffWearEquipReqMessage subBase = new C0501_GoodsDoffWearEquipReqMessage();
            subBase.type = 0;
            subBase.goodsInstanceId = itemCell.instanceId;
            var msgBase = GameServerHelper.GetInstance().GetMessage(501);
            msgBase.SetData(subBase);
            GameServerHelper.GetInstance().SendMessage(msgBase);
            CloseUI();
            return;
        }
        // Other goods are used in the full stack count.
        RoleCharacter.GetInstance().RolePlayer.itemManager.SendGoodsUseMessage(itemCell.count, itemCell.instanceId);
        CloseUI();
    }

    public void ClickClose()
    {
        CloseUI();

        if (null != buttonEffPar)
        {
            buttonEffPar.Terminate();
            buttonEffPar = null;
        }
    }

    private void CloseUI()
    {
        SelfClose(null);
        // Index 0 is the item this panel showed, since it always takes the first entry.
        GetNewEuuipmentManager.GetInstance().RemoveNewEquipmentListByIndex(0);
        // Outside combat state the next item is not shown here; GetNewEuuipmentManager shows the
        // list again on a later scene load or CheckImmediately.
        if (SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineEquipmentImmediately.MODULE_ID, 0, GetNewEuuipmentManager.GetInstance().GetNewEuuipmentList);
        }
    }
}
