/*
 * Shows the god-strength panel for one equipment item: a header with its icon, quality, name and
 * effect, and a list padded to three slots. Refresh accepts either an OutfitProcessData, which
 * selects the item and sends message 573, or that message's response, which fills the slots.
 * RefreshSelect redraws the slots from the stored response with a locally chosen item placed in a
 * free slot. RefreshAfterSuccess only plays an effect, which OnStop ends.
 */
using System.Collections.Generic;
using Albenor.Commons.Network;
using UnityEngine;


/// <summary>
/// 装备进阶UI类
/// </summary>
public class OutfitProcessStrengthGodUI : ASteinUIBase
{
    public float mAnmationTime = 0.5f; //动画播放时间

    private GameObject mStrengthGodRootObj;


    private GoodsContainerType currentOutfitSource;
    private ItemCell currentOutfit;

    private UILabel mOutfitName;
    private UISprite mOutfitQuality;
    private UIIcon mOutfitIcon;
    private UILabel mOutfitLevel;

    private UITexture mOutfitEffectTexture;

    private GameObject mOutfitBtn;

    private ContainerWidget mOutfitContainer;
    private GameObject mOutfitEffect;

    /// <summary>
    /// Null when the item data is not EquipmentData.
    /// </summary>
    private EquipmentData outfitData
    {
        get { return currentOutfit.data as EquipmentData; }
    }

    /// <summary>
    /// UI组装之后
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "strength_god_root":
                mStrengthGodRootObj = widget.widgetGo;
                break;

            case "strength_god_outfit_name":
                mOutfitName = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "strength_god_outfit_icon":
                mOutfitIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;

            case "strength_god_outfit_level":
                mOutfitLevel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "strength_god_outfit_effect":
                mOutfitEffectTexture = widget.widgetGo.GetComponent<UITexture>();
                break;

            case "Property_container":
                mOutfitContainer = widget as ContainerWidget;
                // Loads the row prefab, ensures it carries an OutFitGodStrengthItem, sets its
                // module to 13, and gives it to the container as the template for each slot.
                OutFitGodStrengthItem item = SteinGeneralUtils.EnsureComponent<OutFitGodStrengthItem>(base.Module.LoadGameObject("OutGodStrengthItem"));
                item.SetModule(13);
                mOutfitContainer.SetPrefab(item);
                break;

            case "outfit_strengthButton":
                mOutfitBtn = widget.widgetGo;
                break;

            case "strength_god_outfit_frame":
                mOutfitQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "polish_effect":
                mOutfitEffect = widget.widgetGo;
                break;
        }
    }

    private void SendRequestStrengthGodInfoMessage()
    {
        // Nothing is sent without an item.
        if (currentOutfit == null)
        {
            return;
        }

        var req = new ProtoEquipment.C0573_EquipmentGodReqMessage();
        req.goodsInstanceId = currentOutfit.instanceId;
        var resp = GameServerHelper.GetInstance().GetMessage(573);
        resp.SetData(req);
        GameServerHelper.GetInstance().SendMessage(resp);
    }

    /// <summary>
    /// 模块切换时执行
    /// </summary>
    public override void OnStart(object param = null)
    {
        // A null param clears the item, so Refresh matches neither type and hides the root.
        if (param == null)
        {
            currentOutfit = null;
        }
        Refresh(param);
    }

    ProtoEquipment.C0573_EquipmentGodRespMessage mMsg;

    public void Refresh(object param)
    {
        if (param is OutfitProcessData)
        {
            OutfitProcessData processData = param as OutfitProcessData;
            currentOutfit = processData.itemData;
            currentOutfitSource = processData.containerType;
            // The previous item's response is dropped before the new one is requested.
            mMsg = null;
            SendRequestStrengthGodInfoMessage();
        }
        else if (param is ProtoEquipment.C0573_EquipmentGodRespMessage)
        {
            mMsg = (param as ProtoEquipment.C0573_EquipmentGodRespMessage);
            // Drops responses for a different item, or when no item is set.
            if (currentOutfit == null || !mMsg.goodsInstanceId.Equals(currentOutfit.instanceId))
            {
                return;
            }
        }

        // A param of any other type skips both branches and only redraws the header for the stored
        // item.
        if (currentOutfit == null || currentOutfit.data == null)
        {
            mStrengthGodRootObj.SetActive(false);
            return;
        }
        mStrengthGodRootObj.SetActive(true);

        CommonTools.SetQuality(mOutfitQuality, currentOutfit.data.qualityType);
        mOutfitIcon.IconID = currentOutfit.data.imageId;
        mOutfitName.text = currentOutfit.data.name;

        CommonTools.SetGoodsEffect(mOutfitEffectTexture.gameObject, currentOutfit.data.effectId);

        // The list is cleared on every redraw and refilled only for a response, so after an item
        // is chosen the slots stay empty until its reply arrives.
        mOutfitContainer.container.Clear();
        if (param is ProtoEquipment.C0573_EquipmentGodRespMessage)//强化装备刷新
        {
            List<ProtoEquipment.EquipmentGodItem> ItemList = new List<ProtoEquipment.EquipmentGodItem>();
            ItemList.AddRange(mMsg.godItems);
            for (int i = 0; i < ItemList.Count; i++)
            {
                // Each god item is stamped with the target item's instance id.
                ItemList[i].targetGoodsInstanceId = currentOutfit.instanceId;
            }
            // Pads to three with unused placeholders: one god item is followed by two empty
            // entries.
            while (ItemList.Count < 3)
            {
                var emptyItem = new ProtoEquipment.EquipmentGodItem();
                emptyItem.notUsed = true;
                emptyItem.readyGoodsInstanceId = string.Empty;
                ItemList.Add(emptyItem);
            }
            mOutfitContainer.SetContents(ItemList.ToArray(), -1);
        }
    }

    /// <summary>
    /// UI动画更新完成后执行
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }


    ParticleEffectProxy effectProxy;
    /// <summary>
    /// The first call creates the proxy on the quality frame and plays effect 26247; later calls
    /// replay it. No data is refreshed here.
    /// </summary>
    public void RefreshAfterSuccess()
    {
        if (effectProxy == null)
        {

            effectProxy = new ParticleEffectProxy(mOutfitQuality.gameObject);
            effectProxy.SetAttachToPanel(true);
            effectProxy.SetScale(1.0f);
            effectProxy.Play(26247.ToString(), false);
        }
        else
        {
            effectProxy.PlayEffAnim();
        }
    }

    public void RefreshSelect(object param)
    {
        // Params of any other type are ignored. A response must already be stored in mMsg, since
        // its godItems are read unchecked.
        OutFitGodProcessSelectInfo info = param as OutFitGodProcessSelectInfo;
        if (info == null)
        {
            return;
        }
        mOutfitContainer.container.Clear();

        List<ProtoEquipment.EquipmentGodItem> ItemList = new List<ProtoEquipment.EquipmentGodItem>();
        ItemList.AddRange(mMsg.godItems);
        for (int i = 0; i < ItemList.Count; i++)
        {
            ItemList[i].targetGoodsInstanceId = currentOutfit.instanceId;
        }
        while (ItemList.Count < 3)
        {
            // The chosen item fills the slot at mIndex only when that index is at or past the
            // server entries and below three: one server entry with mIndex 2 gives [server, empty,
            // chosen]. An mIndex below the server count adds nothing.
            if (ItemList.Count == info.mIndex)//添加数据
            {
                var item = new ProtoEquipment.EquipmentGodItem();
                item.notUsed = false;
                item.name = info.mItem.data.name;
                item.quality = info.mItem.data.qualityType;
                item.iconId = info.mItem.data.imageId;
                item.targetGoodsInstanceId = currentOutfit.instanceId;
                item.readyGoodsInstanceId = info.mItem.instanceId;
                ItemList.Add(item);
            }
            else
            {
                var item = new ProtoEquipment.EquipmentGodItem();
                item.notUsed = true;
                item.readyGoodsInstanceId = string.Empty;
                ItemList.Add(item);
            }
        }

        mOutfitContainer.SetContents(ItemList.ToArray(), -1);
    }


    /// <summary>
    /// 模块关闭完成
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    /// <summary>
    /// 添加交互
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override int[] BackBgUI
    {
        get { return new int[] { 13, 13 }; }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStop(object param = null)
    {
        // The proxy is freed so the next success builds a new one.
        if (effectProxy != null)
        {
            effectProxy.Terminate();
            effectProxy = null;
        }
    }

    public void EquipmentClick()//装备点击
    {
        // Opens bag tips for the current item cell, which is null after OnStart(null).
        TipsUtils.OpenTips(TipsSource.RoleOutfitBag, currentOutfit);
    }
}
