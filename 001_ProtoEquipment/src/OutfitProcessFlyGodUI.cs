/*
 * Drives the equipment "fly" upgrade panel, which shows a selected item, the item it would become,
 * and the materials the upgrade costs. OnStart hands the selected item to Refresh. Refresh either
 * shows the item alone in the max view, or sends request 576 for upgrade details.
 * RefreshFlyGodOutfit takes the 576 response and fills in the preview, the attributes and the
 * consumables. The upgrade button sends request 577, and RefreshAfterSuccess plays an effect and
 * asks for details again. The shared state is currentOutfit, its source container, the last 576
 * response and the maximum quality it reported.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using ProtoCommon;
using ProtoEquipment;
using Albenor.Commons.Network;

public class OutfitProcessFlyGodUI : ASteinUIBase
{
    private GameObject mFlyPanel;
    private CommonConsumeHelper mConsume1;
    private CommonConsumeHelper mConsume2;
    private CommonConsumeHelper mConsume3;
    private GameObject mLeftEquip;
    private GameObject mRightEquip;
    private GameObject mBtnFlyGod;
    private GameObject mMax;
    private GameObject mNormal;
    private GameObject mDefault;
    private ParticleEffectProxy effectProxy;

    /// <summary>
    /// Sent with the item's instance id in both the 576 and 577 requests, so it must match the
    /// container the item was taken from.
    /// </summary>
    private GoodsContainerType currentOutfitSource;
    private ItemCell currentOutfit = null;    

    private EquipmentData outfitData { get { return currentOutfit.data as EquipmentData; } }

    /// <summary>
    /// Last upgrade panel response. UpdateConsumGoods reads it, including when the inventory change
    /// event fires.
    /// </summary>
    private C0576_EquipmentUpgradePanelRespMessage mMsg0576 = null;
    private ItemCell mFlyCell = null;
    /// <summary>
    /// Maximum quality from the last response. A value of 0 means no response has arrived yet, so
    /// Refresh skips the quality test.
    /// </summary>
    private int mMaxQuality = 0;

    /// <summary>
    /// 下级品阶仙装引导
    /// </summary>
    private static Dictionary<string, int> bat;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched by GameObject name, and names not listed here are ignored. A missing
        // child leaves its field null.
        switch (widget.widgetGo.name)
        {
            case "FlyGod_root":
                mFlyPanel = widget.widgetGo;
                break;

            case "FlyBtn":
                mBtnFlyGod = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnFlyGodBtnClick;
                break;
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
            case "Left":
                mLeftEquip = widget.widgetGo;
                break;
            case "Right":
                mRightEquip = widget.widgetGo;
                break;
            case "Max":
                mMax = widget.widgetGo;
                break;
            case "Normal":
                mNormal = widget.widgetGo;
                break;
            case "Default":
                mDefault = widget.widgetGo;
                break;
        }
    }

    /// <summary>
    /// 对于那些不是插件容器的UI，这个创建以后调用，
    /// 这些UI如果有分Panel， 子Panel需要放在首层child，都由玩法模块自己创建，
    /// 插件只提供ui的Prefab资源
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    /// <summary>
    /// 重新进界面的逻辑应该在这里
    /// </summary>
    /// <param name="param"></param>
    public override void OnStart(object param = null)
    {
        // A null param means no item can be upgraded: only the default view is shown and the
        // current item is cleared.
        if (param == null)  //无法飞仙
        {            
            currentOutfit = null;
            mFlyPanel.SetActive(false);
            mDefault.SetActive(true);
        }
        else  //可以飞仙
        {
            mDefault.SetActive(false);

            Refresh(param);
        }        
    }

    /// <summary>
    /// 打开动画之后需要做的事
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Paired with the unsubscribe in OnCloseComplete, so consumable counts are redrawn on
        // inventory changes only while the panel is open.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += UpdateConsumGoods;
    }

    /// <summary>
    /// 开始打开的回调
    /// </summary>
    public override void OnOpenBegin()
    {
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
            return new[] { 13, 13 };
        }
    }

    public override void OnStop(object param = null)
    {
        // Dropping the proxy makes the next RefreshAfterSuccess build a new one instead of
        // replaying a terminated one.
        if (effectProxy != null)
        {
            effectProxy.Terminate();
            effectProxy = null;
        }
    }

    /// <summary>
    /// 关闭动画之后需要做的事
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= UpdateConsumGoods;
    }

    /// <summary>
    /// 刷新
    /// </summary>
    public void Refresh(object param)
    {
        // With a null param the previous item and source are kept, so Refresh(null) re-evaluates
        // the current item.
        if (param != null)
        {
            var _panelParam = param as OutfitProcessData;
            currentOutfit = _panelParam.itemData;
            currentOutfitSource = _panelParam.containerType;            
        }

        // Example: if the last response reported max quality 5 and the item has quality 5, the max
        // view is shown. Before any response (mMaxQuality 0), only the isFly flag decides, so an
        // eligible item triggers a request.
        if((mMaxQuality > 0 && currentOutfit.data.qualityType >= mMaxQuality) || !((EquipmentData)currentOutfit.data).isFly)
        {
            mMax.SetActive(true);
            mNormal.SetActive(false);
            // X = 0 centres the current item's card when it is shown alone. The normal view moves
            // it to -155 to sit beside the preview.
            mLeftEquip.transform.localPosition = new Vector3(0, mLeftEquip.transform.localPosition.y, mLeftEquip.transform.localPosition.z);
            RefreshEquip(mLeftEquip, currentOutfit);            
        }
        else
        {
            //发消息
            SendFlyPanel();
        }
        
    }

    /// <summary>
    /// 刷新飞仙外观
    /// </summary>
    /// <param name="param"></param>
    public void RefreshFlyGodOutfit(object param)
    {
        if(currentOutfit == null || currentOutfit.data == null || param == null)
        {
            mFlyPanel.SetActive(false);
            return;
        }

        // Stored before the consumables refresh below, because UpdateConsumGoods reads this field.
        mMsg0576 = param as C0576_EquipmentUpgradePanelRespMessage;
        mFlyPanel.SetActive(true);
        var flag = currentOutfit.data.qualityType >= mMsg0576.maxQuality;

        // Kept so that later calls to Refresh and RefreshAfterSuccess can decide the max view
        // without a new request.
        mMaxQuality = mMsg0576.maxQuality;

        if (flag)
        {
            mMax.SetActive(true);
            mNormal.SetActive(false);
            mLeftEquip.transform.localPosition = new Vector3(0, mLeftEquip.transform.localPosition.y, mLeftEquip.transform.localPosition.z);
            RefreshEquip(mLeftEquip, currentOutfit);
            return;
        }

        mMax.SetActive(false);
        mNormal.SetActive(true);
        mLeftEquip.transform.localPosition = new Vector3(-155, mLeftEquip.transform.localPosition.y, mLeftEquip.transform.localPosition.z);        
        RefreshEquip(mLeftEquip, currentOutfit);

        // Must come after mMsg0576 is assigned, or the consumables from the previous response
        // would be shown.
        UpdateConsumGoods();

        mFlyCell = CommonTools.GetItemCellForLite(mMsg0576.goodsLiteItem);    
        // If the response has no usable preview item, the right card is left as it was.
        if (mFlyCell == null || mFlyCell.data==null)
            return;
        // The current strengthen level is carried onto the preview's name.
        int strengthLevel = ((EquipmentData)currentOutfit.data).curStrengthLevel;
        RefreshEquip(mRightEquip, mFlyCell, mMsg0576.attrItems, strengthLevel);
    }
    /// <summary>
    /// 刷新飞仙之后的界面
    /// </summary>
    public void RefreshAfterSuccess()
    {
        if (effectProxy == null)
        {
            // The first success builds the proxy on the left card and plays the effect. Later
            // successes only replay it until OnStop terminates it.
            effectProxy = new ParticleEffectProxy(mLeftEquip);
            // 设置粒子系统相关参数
            effectProxy.SetAttachToPanel(true);
            // 设置特效缩放
            effectProxy.SetScale(1f);
            effectProxy.Play(26246.ToString(), false);
        }
        else
        {
            effectProxy.PlayEffAnim();
        }

        // Unlike Refresh, there is no mMaxQuality > 0 guard here, so the comparison relies on the
        // value set by the last response.
        if (currentOutfit.data.qualityType >= mMaxQuality || !((EquipmentData)currentOutfit.data).isFly)
        {
            mMax.SetActive(true);            
            mNormal.SetActive(false);
            mLeftEquip.transform.localPosition = new Vector3(0, mLeftEquip.transform.localPosition.y, mLeftEquip.transform.localPosition.z);                        
            RefreshEquip(mLeftEquip, currentOutfit);
        }
        else
        { 
            SendFlyPanel();
        }
    }

    private void SendFlyPanel()
    {
        // Asks the server for upgrade details about the item identified by container and instance
        // id. The reply is handled by RefreshFlyGodOutfit.
        var _msg = new C0576_EquipmentUpgradePanelReqMessage();
        _msg.containerType = (int)currentOutfitSource;
        _msg.goodsInstanceId = currentOutfit.instanceId;

        var n = GameServerHelper.GetInstance().GetMessage(576);
        n.SetData(_msg);
        GameServerHelper.GetInstance().SendMessage(n);
    }

    /// <summary>
    /// 刷新仙装
    /// </summary>
    /// <param name="pObj"></param>
    /// <param name="pItem"></param>
    /// <param name="pAttrs"></param>
    private void RefreshEquip(GameObject pObj, ItemCell pItem, List<AttriTypeValueItem> pAttrs = null, int strengthLevel = 0)
    {        
        // A null item hides the whole card and stops before any child lookups.
        pObj.SetActive(pItem != null);
        if (pItem == null)
            return;

        var frame = pObj.transform.Find("frame").GetComponent<UISprite>();
        var name = pObj.transform.Find("name").GetComponent<UILabel>();
        var icon = pObj.transform.Find("icon").GetComponent<UIIcon>();
        var effect = pObj.transform.Find("effect").gameObject;

        var detailName = pObj.transform.Find("detailName").GetComponent<UILabel>();
        var detailValue = pObj.transform.Find("detailValue").GetComponent<UILabel>();

        var click = pObj.transform.Find("click").gameObject;

        CommonTools.SetQuality(frame, pItem.data.qualityType);
        icon.IconID = pItem.data.imageId;
        if (strengthLevel > 0)
        {
            // Example: a strength level of 3 gives the item name, then the colour string for its
            // quality, then "+3".
            name.text = string.Format("{0}{1}+{2}", pItem.data.name, CommonTools.GetColorByQuality(pItem.data.qualityType), strengthLevel);
        }
        else 
        {
            name.text = pItem.data.name;
        }
       
        CommonTools.SetGoodsEffect(effect, pItem.data.effectId);

        StringBuilder detailName1 = new StringBuilder();
        StringBuilder detailValue1 = new StringBuilder();

        // The item's own base attributes take priority. pAttrs from the response are listed only
        // when the item carries no attribute list.
        if (pItem.data.BaseData != null && pItem.data.BaseData.equipmentItem!=null && pItem.data.BaseData.equipmentItem.attrItems != null)
        {
            foreach (var v in pItem.data.BaseData.equipmentItem.attrItems)
            {
                // Names and values go to two labels with one line per attribute, so both columns
                // line up row by row.
                detailName1.Append(XBActorCommon.PropertyDefine.GetAttName(v.attriType, false) + "\n");
                detailValue1.Append("+" + v.attriValue + "\n");
            }
        }
        else if (pAttrs != null)
        {
            foreach (var v in pAttrs)
            {
                detailName1.Append(XBActorCommon.PropertyDefine.GetAttName(v.attriType, false) + "\n");
                detailValue1.Append("+" + v.attriValue + "\n");
            }
        }

        detailName.text = detailName1.ToString();
        detailValue.text = detailValue1.ToString();

        // Reassigned on every refresh, so the tip always opens the item last drawn on this card.
        UIEventListener.Get(click).onClick = (o) =>
        {            
            TipsUtils.OpenTips(TipsSource.RoleOutfitBag, pItem);            
        };
    }

    /// <summary>
    /// 刷新消耗材料
    /// </summary>
    private void UpdateConsumGoods()
    {
        CommonConsumeHelper[] consumeHelper = new CommonConsumeHelper[] { mConsume1, mConsume2, mConsume3 };
        for (int i = 0; i < consumeHelper.Length; i++)
        {
            // All three slots are hidden first, so slots beyond the number of returned cells stay
            // hidden.
            consumeHelper[i].gameObject.SetActive(false);
        }

        if (mMsg0576 == null)
            return;

        List<ItemCell> cells = CommonTools.GetItemCell(mMsg0576.tokenAndGoodsLiteItem);
        if(cells != null && cells.Count > 0)
        {
            // Cells fill the slots in order: the first cell goes to Consume1, and so on.
            for(int i=0;i<cells.Count;i++)
            {
                consumeHelper[i].gameObject.SetActive(true);
                consumeHelper[i].SetItemCell(cells[i]);
            }
        }
    }

    /// <summary>
    /// 点击飞仙按钮
    /// </summary>
    /// <param name="pObj"></param>
    public void OnFlyGodBtnClick(GameObject pObj)
    {
        UIFuncAudioManager.GetInstance().Play(202);
        SendFlyGod();
    }
    
    private void SendFlyGod()
    {
        // Uses the same container and instance id as the 576 request, so it targets the item whose
        // details are shown.
        var _msg = new C0577_EquipmentUpgradeReqMessage();
        _msg.containerType = (int)currentOutfitSource;
        _msg.goodsInstanceId = currentOutfit.instanceId;

        var n = GameServerHelper.GetInstance().GetMessage(577);
        n.SetData(_msg);
        GameServerHelper.GetInstance().SendMessage(n);        
    }
}
