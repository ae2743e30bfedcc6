/*
 * Shows one equipment item next to the item it can be upgraded into, lists up to three material
 * costs, and sends the upgrade request to the server. OnPostWidgetAssemble caches the child
 * widgets by GameObject name. OnStart and Refresh take an OutfitProcessData, then look up
 * mCurUpgradeInfo by the item's goodsId in OutfitDataManager's mMakeGod list.
 * RefreshUpgradeGodOutfit redraws everything from currentOutfit and mCurUpgradeInfo. Between
 * OnOpenComplete and OnCloseComplete the panel listens for token and goods changes so the cost
 * slots stay current, and RefreshAfterSuccess repeats the lookup and plays an effect on the left
 * item.
 */
using System.Text;
using UnityEngine;
using System.Collections.Generic;
using static XBActorCommon;
using Albenor.Commons.Network;
using ProtoEquipmentMake;

public class OutfitProcessUpgradeGodUI : ASteinUIBase
{
    GameObject mUpgradeGodRootObj;

    /// <summary>
    /// Container the item came from, sent back unchanged as containerType in the upgrade request.
    /// </summary>
    GoodsContainerType currentOutfitSource;
    ItemCell currentOutfit;

    CommonConsumeHelper mConsume1;
    CommonConsumeHelper mConsume2;
    CommonConsumeHelper mConsume3;

    GameObject mConsumePanel1;
    GameObject mConsumePanel2;
    GameObject mConsumePanel3;

    GameObject mLeftEquip;
    GameObject mRightEquip;
    GameObject mBtnUpgradeGod;

    GameObject mMaxLevel;
    GameObject mNormal;

    //神装成功强化特效
    private ParticleEffectProxy effectProxy = null;

    /// <summary>
    /// Upgrade recipe for the current item's goodsId; null, or a null upgradeGoodsItem, means there
    /// is no next item and the panel shows the max-level state.
    /// </summary>
    MakeUpgradeItem mCurUpgradeInfo;

    private EquipmentData outfitData
    {
        get
        {
            return (currentOutfit.data as EquipmentData);
        }
    }

    public float mAnmationTime = 0.5f;

    /// <summary>
    /// Runs once per widget while the UI is assembled; names not listed in the switch are ignored.
    /// The three Consume helpers are created here, so this must finish before UpdateConsumGoods
    /// uses mConsume1 to mConsume3 or mConsumePanel1 to mConsumePanel3.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "UpgradeGod_root":
                mUpgradeGodRootObj = widget.widgetGo;
                break;
            case "upgradeGod_btn":
                mBtnUpgradeGod = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnUpgradeGodBtnClick;
                break;
            case "Consume1":
                mConsumePanel1 = widget.widgetGo;
                mConsume1 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume1.Init(false, true);
                break;
            case "Consume2":
                mConsumePanel2 = widget.widgetGo;
                mConsume2 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume2.Init(false, true);
                break;
            case "Consume3":
                mConsumePanel3 = widget.widgetGo;
                mConsume3 = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume3.Init(false, true);
                break;
            case "Left":
                mLeftEquip = widget.widgetGo;
                break;
            case "Right":
                mRightEquip = widget.widgetGo;
                break;
            case "max_level":
                mMaxLevel = widget.widgetGo;
                break;
            case "Normal":
                mNormal = widget.widgetGo;
                break;
        }
    }

    public void PlayGuideEvent()
    {
    }

    /// <summary>
    /// A null param clears the current item, so Refresh then hides the whole upgrade root rather
    /// than drawing stale data.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            currentOutfit = null;
        }
        Refresh(param);

    }

    public void Refresh(object param)
    {
        // With a null param, currentOutfit and mCurUpgradeInfo keep their earlier values and only
        // the redraw runs.
        if (param != null)
        {
            OutfitProcessData processData = param as OutfitProcessData;
            currentOutfit = processData.itemData;
            currentOutfitSource = processData.containerType;

            // If mMakeGod is null, mCurUpgradeInfo is not reassigned and keeps the recipe found
            // for an earlier item.
            if (OutfitDataManager.GetInstance().mMakeGod != null)
            {
                mCurUpgradeInfo = OutfitDataManager.GetInstance().mMakeGod.Find(o =>
                {
                    return (o.goodsId == currentOutfit.data.goodsId);
                });
            }
        }
        RefreshUpgradeGodOutfit();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Keeps the cost slots in step with the player's inventory; the handler is removed in
        // OnCloseComplete, so each open adds it once and each close removes it.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += this.UpdateConsumGoods;

        PlayGuideEvent();
    }

    /// <summary>
    /// Draws the left item, the optional right-hand target and the cost slots; if there is no item
    /// or no item data, the root is hidden and nothing else is touched.
    /// </summary>
    void RefreshUpgradeGodOutfit()
    {
        if (currentOutfit == null || currentOutfit.data == null)
        {
            mUpgradeGodRootObj.SetActive(false);
            return;
        }

        mUpgradeGodRootObj.SetActive(true);

        UpdateConsumGoods();

        RefreshEquip(mLeftEquip, currentOutfit);
        if (mCurUpgradeInfo != null && mCurUpgradeInfo.upgradeGoodsItem != null)
        {
            // The target keeps the current item's strength level, so its name shows the same "+N"
            // suffix, e.g. level 5 gives "+5".
            int level = (currentOutfit.data as EquipmentData).curStrengthLevel;

            // The target is built from the recipe's lite goods item, and the recipe's items list
            // is passed as the attributes to use when that cell has no base attribute data.
            RefreshEquip(mRightEquip, CommonTools.GetItemCellForLite(mCurUpgradeInfo.upgradeGoodsItem.goodsLiteItem), mCurUpgradeInfo.upgradeGoodsItem.items, level);
        }
        else
        {
            RefreshEquip(mRightEquip, null);
        }
        // With a target, the left item moves to x = -100 so that both items fit; without one, it
        // is centred at x = 0. The y value stays 40 in both cases.
        mLeftEquip.transform.localPosition = (mCurUpgradeInfo != null && mCurUpgradeInfo.upgradeGoodsItem != null) ? new Vector3(-100, 40, 0) : new Vector3(0, 40, 0);
        // mMaxLevel and mNormal are exact opposites, so exactly one of them is visible.
        mMaxLevel.SetActive(mCurUpgradeInfo == null || mCurUpgradeInfo.upgradeGoodsItem == null);
        mNormal.SetActive(mCurUpgradeInfo != null && mCurUpgradeInfo.upgradeGoodsItem != null);
    }

    /// <summary>
    /// Looks up the recipe again by the same goodsId against the current mMakeGod list, then
    /// redraws, so a new recipe entry or none is picked up.
    /// </summary>
    public void RefreshAfterSuccess()
    {
        if (OutfitDataManager.GetInstance().mMakeGod != null)
        {
            mCurUpgradeInfo = OutfitDataManager.GetInstance().mMakeGod.Find(o =>
            {
                return (o.goodsId == currentOutfit.data.goodsId);
            });
        }

        RefreshUpgradeGodOutfit();

        // The effect proxy is created and attached to the left item on the first success. Later
        // successes only replay its animation, until OnStop terminates it and sets it to null.
        if (effectProxy == null)
        {
            effectProxy = new ParticleEffectProxy(mLeftEquip);
            effectProxy.SetAttachToPanel(true);
            effectProxy.SetScale(1);
            effectProxy.Play(23457.ToString(), false);
        }
        else
        {
            effectProxy.PlayEffAnim();
        }
    }

    /// <summary>
    /// Fills one item slot by finding its child objects by name (frame, name, icon, effect,
    /// detailName, detailValue, click). A null item hides the slot and returns before any child
    /// lookup.
    /// </summary>
    private void RefreshEquip(GameObject pObj, ItemCell pItem, List<ProtoCommon.AttriTypeValueItem> pAttrs = null, int strengthLevel = 0)
    {
        pObj.SetActive(pItem != null);
        if (pItem == null)
        {
            return;
        }
        UISprite sprFrame = pObj.transform.Find("frame").GetComponent<UISprite>();
        UILabel lblName = pObj.transform.Find("name").GetComponent<UILabel>();
        UIIcon icon = pObj.transform.Find("icon").GetComponent<UIIcon>();
        GameObject gEffect = pObj.transform.Find("effect").gameObject;
        UILabel lblAttName = pObj.transform.Find("detailName").GetComponent<UILabel>();
        UILabel lblAttValue = pObj.transform.Find("detailValue").GetComponent<UILabel>();

        GameObject gClick = pObj.transform.Find("click").gameObject;

        CommonTools.SetQuality(sprFrame, pItem.data.qualityType);
        icon.IconID = pItem.data.imageId;
        // Only a positive level adds the quality colour and the "+level" suffix. The left slot
        // always passes the default of 0, so its name is shown plain.
        if (strengthLevel > 0)
        {
            lblName.text = pItem.data.name + CommonTools.GetColorByQuality(pItem.data.qualityType) + "+" + strengthLevel;
        }
        else
        {
            lblName.text = pItem.data.name;
        }
        CommonTools.SetGoodsEffect(gEffect, pItem.data.effectId);

        StringBuilder strAttNames = new StringBuilder();
        StringBuilder strAttValues = new StringBuilder();
        // The item's own base equipment attributes are used first. pAttrs is used only when that
        // chain is missing, so a cell with base data ignores the recipe's attribute list.
        if (pItem.data.BaseData != null && pItem.data.BaseData.equipmentItem != null && pItem.data.BaseData.equipmentItem.attrItems != null)
        {
            foreach (var attrItem in pItem.data.BaseData.equipmentItem.attrItems)
            {
                // Each attribute adds exactly one line to the name label and one to the value
                // label, which keeps the two labels aligned row by row, e.g. two attributes give
                // "A\nB\n" and "+10\n+5\n".
                strAttNames.Append(PropertyDefine.GetAttName(attrItem.attriType, false) + "\n");
                strAttValues.Append("+" + attrItem.attriValue + "\n");
            }
        }
        else if (pAttrs != null)
        {
            foreach (var attrItem in pAttrs)
            {
                strAttNames.Append(PropertyDefine.GetAttName(attrItem.attriType, false) + "\n");
                strAttValues.Append("+" + attrItem.attriValue + "\n");
            }
        }

        lblAttName.text = strAttNames.ToString();
        lblAttValue.text = strAttValues.ToString();

        // 点击物品显示TIPS
        UIEventListener.Get(gClick).onClick =
            (go) =>
            {
                // The handler is assigned with "=" rather than added, so repeated refreshes
                // replace the earlier click handler instead of stacking handlers; it opens tips
                // for the pItem passed to this call.
                TipsUtils.OpenTips(TipsSource.RoleOutfitBag, pItem);
            };
    }


    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Removes the handler added in OnOpenComplete so that a closed panel no longer receives
        // inventory updates.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= this.UpdateConsumGoods;
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }



    /// <summary>
    /// All three cost panels are hidden first, then the material cells of the recipe are shown in
    /// order in slots 1 to 3. With no recipe, every slot stays hidden.
    /// </summary>
    void UpdateConsumGoods()
    {
        GameObject[] consumeParents = { mConsumePanel1, mConsumePanel2, mConsumePanel3 };
        for (int i = 0; i < consumeParents.Length; i++)
        {
            consumeParents[i].SetActive(false);
        }

        // 展示进阶所需要的物品
        if (mCurUpgradeInfo != null)
        {
            CommonConsumeHelper[] consumes = { mConsume1, mConsume2, mConsume3 };
            List<ItemCell> consumeItems = CommonTools.GetItemCell(mCurUpgradeInfo.materialItem);

            for (int i = 0; i < consumeItems.Count; i++)
            {
                // The cell list and the helper and panel arrays are indexed together, so material
                // i always goes to slot i+1.
                consumes[i].SetItemCell(consumeItems[i]);
                consumeParents[i].SetActive(true);
            }
        }
    }

    // 进阶神装
    public void OnUpgradeGodBtnClick(GameObject pObj)
    {
        UIFuncAudioManager.GetInstance().Play(202);
        SendUpgradeGod();
    }

    /// <summary>
    /// Sends only the container type and instance id of the current item; material checks are not
    /// made here before sending.
    /// </summary>
    void SendUpgradeGod()
    {
        C1350_EquipmentMakeUpgradeReqMessage data = new C1350_EquipmentMakeUpgradeReqMessage();
        data.containerType = (int)currentOutfitSource;
        data.goodsInstanceId = currentOutfit.instanceId;
        Notification msg = GameServerHelper.GetInstance().GetMessage(1350);
        msg.SetData(data);
        GameServerHelper.GetInstance().SendMessage(msg);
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

    public override int[] BackBgUI
    {
        get
        {
            return new int[] { 13, 13 };
        }
    }

    public override void OnOpenBegin()
    {
    }

    /// <summary>
    /// Stops and drops the success effect, so the next RefreshAfterSuccess creates a new proxy.
    /// </summary>
    public override void OnStop(object param = null)
    {
        if (effectProxy != null)
        {
            effectProxy.Terminate();
            effectProxy = null;
        }
    }
}
