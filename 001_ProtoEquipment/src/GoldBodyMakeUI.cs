/*
 * Runs a two-step equipment make panel driven by a 1343 quality response. RefreshMode2 fills the
 * product list and up to three material slots from that message, and OnClickMake sends a 1348
 * check built from its formula and quality. StartProgress then shows a two-second bar that Update
 * advances each frame. When the bar finishes, a 1345 make request goes out, the panel closes and
 * the role bag module is called. While the panel is open, inventory changes re-run RefreshConsume,
 * and SetStrength sets the flag that both requests carry.
 */
using Albenor.Commons.Network;
using System.Collections.Generic;
using UnityEngine;
using ProtoEquipmentMake;
using ProtoCommon;
using ProtoGoods;

/// <summary>
/// Data holder for a gem level and two consume amounts; it has no logic of its own.
/// </summary>
public class GemConsumeItem
{
    public int mGemLevel;
    public int mGemmosaicConsume;
    public int mGemexciseConsume;
}

public class GoldBodyMakeUI : ASteinUIBase
{
    /// <summary>
    /// Material slots are filled in order from the response's material list, and the third is
    /// hidden whenever fewer than three materials are listed.
    /// </summary>
    CommonConsumeHelper mConsume1;
    CommonConsumeHelper mConsume2;
    CommonConsumeHelper mConsume3;
    GameObject mBtnPanel;

    UILabel mCurEquipNameLabel;
    ContainerWidget mProductContain;

    /// <summary>
    /// The last quality response: OnClickMake, SendMakeMessage and RefreshConsume all read its
    /// formula, quality or materials, so it must be set before they run.
    /// </summary>
    C1343_EquipmentMakeQualityRespMessage mMsg1343;
    /// <summary>
    /// Strengthen flag sent with both make requests; RefreshMode2 resets it to false for each new
    /// response.
    /// </summary>
    bool mIsStrength = false;

    GameObject mProgressPanel;
    UIProgressBar mProgressBar;
    UILabel mProgressNameLabel;

    /// <summary>
    /// True only while the progress bar runs; Update returns at once when it is false.
    /// </summary>
    bool mIsProgress;
    float mTime;
    /// <summary>
    /// Bar length in seconds, since mTime accumulates Time.deltaTime.
    /// </summary>
    const int TOTAL_TIME = 2;

    /// <summary>
    /// Binds widgets by GameObject name, so the names must match the prefab or the fields stay
    /// null. Each consume slot gets a freshly added CommonConsumeHelper.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "button_panel": mBtnPanel = widget.widgetGo; break;
            case "Consume1":
                mConsume1 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume1.Init(false, true);
                break;
            case "Consume2":
                mConsume2 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume2.Init(false, true);
                break;
            case "Consume3":
                mConsume3 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume3.Init(false, true);
                break;
            case "CurEquip": mCurEquipNameLabel = widget.widgetGo.GetComponent<UILabel>(); break;
            case "ProductContain": mProductContain = widget as ContainerWidget; break;
            case "ProgressPanel": mProgressPanel = widget.widgetGo; break;
            case "progress": mProgressBar = widget.widgetGo.GetComponent<UIProgressBar>(); break;
            case "progressName": mProgressNameLabel = widget.widgetGo.GetComponent<UILabel>(); break;
        }
    }

    /// <summary>
    /// A null param returns early and keeps the previous message, while a param of another type
    /// sets the field to null through the as cast.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            return;
        }
        mMsg1343 = param as C1343_EquipmentMakeQualityRespMessage;
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Both panels start hidden, and RefreshMode2 shows the button panel again once the
        // response is laid out.
        mProgressPanel.SetActive(false);
        mBtnPanel.SetActive(false);
        RefreshMode2(mMsg1343);

        // OnCloseComplete removes this same handler, and the two must stay paired, or the handler
        // keeps running after close or gets added twice.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += RefreshConsume;
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= RefreshConsume;
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Loads the product item prefab, makes sure it carries a MakeProductItem, and gives it to
        // the product container as its item template.
        MakeProductItem item = SteinGeneralUtils.EnsureComponent<MakeProductItem>(Module.LoadGameObject("make_product_item"));
        mProductContain.SetPrefab(item);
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

    public override void OnOpenBegin()
    {
    }

    public override void OnStop(object param = null)
    {
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    public void OnClickMake()
    {
        // Only asks the server whether this make can go ahead; it does not start the bar, which
        // StartProgress does separately.
        C1348_EquipmentMakeSencondCanDoReqMessage message1348 = new C1348_EquipmentMakeSencondCanDoReqMessage();
        message1348.formulaId = mMsg1343.formulaId;
        message1348.qualityId = mMsg1343.qualityId;
        message1348.containerType = (int)GoodsContainerType.Outfit;
        message1348.strengthenMake = mIsStrength;
        Notification notify = GameServerHelper.GetInstance().GetMessage(1348);
        notify.SetData(message1348);
        GameServerHelper.GetInstance().SendMessage(notify);
    }

    public void OnClickCancel()
    {
        // Stops the bar without sending anything; mTime is left as is until StartProgress resets
        // it to zero.
        mIsProgress = false;
        mBtnPanel.SetActive(true);
        mProgressPanel.SetActive(false);
    }

    public void StartProgress()
    {
        mBtnPanel.SetActive(false);
        mProgressPanel.SetActive(true);
        mIsProgress = true;
        mTime = 0;
    }

    void Update()
    {
        if (!mIsProgress) return;

        mTime += Time.deltaTime;
        // This is float division because mTime is a float: after 0.5 s the bar shows 0.25, and at
        // exactly 2 s it shows 1. The first frame past 2 s finishes the run.
        if (mTime <= TOTAL_TIME)
        {
            mProgressBar.value = mTime / TOTAL_TIME;
        }
        else
        {
            // The flag is cleared first so later frames do nothing. Then the make request is sent
            // before SelfClose, and the role view of the role bag module opens.
            mIsProgress = false;
            mBtnPanel.SetActive(true);
            mProgressPanel.SetActive(false);
            SendMakeMessage();
            SelfClose();
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleBag.MODULE_ID, XBModuleDefine.DefineRoleBag.SHOW_ROLE, null);
        }
    }

    void SendMakeMessage()
    {
        // Final make request, carrying the same formula, quality, container and strengthen values
        // as the 1348 check in OnClickMake.
        C1345_EquipmentMakeSecondDoReqMessage message1345 = new C1345_EquipmentMakeSecondDoReqMessage();
        message1345.formulaId = mMsg1343.formulaId;
        message1345.qualityId = mMsg1343.qualityId;
        message1345.containerType = (int)GoodsContainerType.Outfit;
        message1345.strengthenMake = mIsStrength;
        Notification notify = GameServerHelper.GetInstance().GetMessage(1345);
        notify.SetData(message1345);
        GameServerHelper.GetInstance().SendMessage(notify);
    }

    public void SetCurEquipName(object param)
    {
        EquipmentCell equipCell = param as EquipmentCell;
        // Input that is not an EquipmentCell, or a cell without data, shows localized string 283
        // in place of the item's name and level.
        if (equipCell == null || equipCell.data == null)
        {
            mCurEquipNameLabel.text = CommonTools.General + ManualLangCommon.GetString(50101) + ManualLangCommon.GetString(190108) + "  " + ManualLangCommon.GetString(283);
        }
        else
        {
            mCurEquipNameLabel.text = CommonTools.General + ManualLangCommon.GetString(50101) + ManualLangCommon.GetString(190108)
                + "  " + equipCell.data.name + "  (" + string.Format(ManualLangCommon.GetString(24401), equipCell.data.level) + ")";
        }
    }

    public void SetStrength(bool isStrength)
    {
        // Stores the flag for the next requests and tells every product item in the container to
        // show its strengthen rate for it.
        mIsStrength = isStrength;
        for (int i = 0; i < mProductContain.container.Count; i++)
        {
            MakeProductItem item = mProductContain.container.GetItem(i) as MakeProductItem;
            item.SetStrengthRate(mIsStrength);
        }
    }

    public void RefreshMode2(object param)
    {
        mIsStrength = false;
        // param must be a non-null 1343 response, since its fields are read right away.
        mMsg1343 = param as C1343_EquipmentMakeQualityRespMessage;
        mProductContain.container.Clear();
        mProductContain.container.AddItem(mMsg1343.goodsItem1);
        // The second product is optional and is listed only when present.
        if (mMsg1343.goodsItem2 != null)
        {
            mProductContain.container.AddItem(mMsg1343.goodsItem2);
        }
        mProductContain.container.Reposition();
        mBtnPanel.SetActive(true);

        // Materials map to slots by position: the first to slot 1, the second to slot 2, and the
        // third switches slot 3 on; any beyond three are not shown. Slots 1 and 2 are never
        // hidden, so with fewer materials they keep what they showed before.
        List<ItemCell> cells = CommonTools.GetItemCell(mMsg1343.materialItems, true);
        mConsume3.gameObject.SetActive(false);
        for (int i = 0; i < cells.Count; i++)
        {
            switch (i)
            {
                case 0: mConsume1.SetItemCell(cells[i]); break;
                case 1: mConsume2.SetItemCell(cells[i]); break;
                case 2: mConsume3.gameObject.SetActive(true); mConsume3.SetItemCell(cells[i]); break;
            }
        }
    }

    void RefreshConsume()
    {
        // The inventory event can fire before any response is held, so this returns when there is
        // none.
        if (mMsg1343 == null)
        {
            return;
        }
        // Uses the same slot mapping as RefreshMode2, rebuilt from the held message on each
        // inventory change.
        List<ItemCell> cells = CommonTools.GetItemCell(mMsg1343.materialItems, true);
        mConsume3.gameObject.SetActive(false);
        for (int i = 0; i < cells.Count; i++)
        {
            switch (i)
            {
                case 0: mConsume1.SetItemCell(cells[i]); break;
                case 1: mConsume2.SetItemCell(cells[i]); break;
                case 2: mConsume3.gameObject.SetActive(true); mConsume3.SetItemCell(cells[i]); break;
            }
        }
    }
}
