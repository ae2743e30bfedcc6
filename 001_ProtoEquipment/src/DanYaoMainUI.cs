/*
 * Drives the elixir panel: it binds named widgets, then renders the ElixirDataItem held by
 * DanYaoManager into three container lists and a left-hand attribute column. OnStart draws the
 * panel from DanYaoManager.GetInstance().data, and DanYaoModule calls RefreshContents again with
 * that same shared object after a server update. RefreshContents chooses between a breakthrough
 * view (attribute comparison plus required goods) and an add-attribute view according to canStage.
 * While the panel is open it listens to item count changes so the required-goods label follows the
 * bag; the listener is added in OnOpenComplete and removed in OnStop.
 */
using System.Collections.Generic;
using Albenor.Commons.Network;
using UnityEngine;
using ProtoGoodsCommon;
using ProtoCommon;
using ProtoElixir;
using static XBActorCommon;
using ProtoGoods;

public class DanYaoMainUI : ASteinUIBase
{
    private UILabel mGoodsDesLbl;

    private GameObject mEffect;

    private UISprite mQualitySpt;

    private UILabel mNumLbl;

    private UIIcon mIcon;

    private UILabel mAttackDesLbl;

    private ContainerWidget mPropertyCon;

    private GameObject mRightTuPo;

    private GameObject mRightAddPropertyObj;

    private ContainerWidget mUseCon;

    private UILabel mFinghtValueLbl;

    private UISprite Bad;

    private ContainerWidget mRealmCon;

    private GameObject mLeftObj;

    /// <summary>
    /// Goods id of the breakthrough item as text, set by SetTupoGoodsData; it stays null until a
    /// canStage refresh has run, and until then ItemNumChangeEvt ignores every change.
    /// </summary>
    private string goodsId;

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
        RefreshContents(DanYaoManager.GetInstance().data);
    }

    public override void OnOpenBegin()
    {
        
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Paired with the removal in OnStop so that each open holds one subscription and a
        // reopened panel does not get each change twice.
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt += ItemNumChangeEvt;
    }
    public override void OnStop(object param = null)
    {
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt -= ItemNumChangeEvt;
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Each container gets its row template from a prefab loaded through the module;
        // EnsureComponent puts the row script on it, and the container fields used here are the
        // ones bound by name in OnPostWidgetAssemble.
        DanYaoPropertyItem danYaoPropertyItem = SteinGeneralUtils.EnsureComponent<DanYaoPropertyItem>(base.Module.LoadGameObject("DanYaoPropertyItem"));
        mPropertyCon.SetPrefab(danYaoPropertyItem);
        DanYaoRealmItem danYaoRealmItem = SteinGeneralUtils.EnsureComponent<DanYaoRealmItem>(base.Module.LoadGameObject("DanYaoRealmItem"));
        mRealmCon.SetPrefab(danYaoRealmItem);
        DanYaoUseItem danYaoUseItem = SteinGeneralUtils.EnsureComponent<DanYaoUseItem>(base.Module.LoadGameObject("DanYaoUseItem"));
        mUseCon.SetPrefab(danYaoUseItem);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched by GameObject name, so a widget renamed in the prefab leaves its
        // field null.
        switch (widget.widgetGo.name)
        {
            case "UseGrid":
                mUseCon = widget as ContainerWidget;
                break;
            case "rightAddProperty":
                mRightAddPropertyObj = widget.widgetGo;
                break;
            case "rightTuPo":
                mRightTuPo = widget.widgetGo;
                break;
            case "PropertyGrid":
                mPropertyCon = widget as ContainerWidget;
                break;
            case "RealmGrid":
                mRealmCon = widget as ContainerWidget;
                break;
            case "AttackDesLbl":
                mAttackDesLbl = (widget as SUILableWidget).lable;
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Count":
                mNumLbl = (widget as SUILableWidget).lable;
                break;
            case "Quality":
                mQualitySpt = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "bad":
                Bad = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "goodsDes":
                mGoodsDesLbl = (widget as SUILableWidget).lable;
                break;
            case "FightingValue":
                mFinghtValueLbl = (widget as SUILableWidget).lable;
                break;
            case "Left":
                mLeftObj = widget.widgetGo;
                break;
            default:
                break;
        }
    }

    public void OnCloseBtnClick()
    {
        SelfClose(null);
    }

    public void OnTuPoClick()
    {
        // Sends an empty breakthrough request as message 842; the panel itself is not changed
        // here.
        C0842_ElixirStageReqMessage elixirStageReqMessage = new C0842_ElixirStageReqMessage();
        Notification msgBase = GameServerHelper.GetInstance().GetMessage(842);
        msgBase.SetData(elixirStageReqMessage);
        GameServerHelper.GetInstance().SendMessage(msgBase);
    }
    public void ShowGoodsTips()
    {
        // The tips use the breakthrough goods read from the manager's current data, not a stored
        // cell.
        ItemCell cell = CommonTools.GetItemCell(DanYaoManager.GetInstance().data.goodsItem);
        TipsUtils.OpenTips(TipsSource.Instance, cell);
    }
    public void RefreshContents(ElixirDataItem elixirData)
    {
		// A null data object leaves the panel exactly as it was.
		if (elixirData == null)
		{
			return;
		}
        mFinghtValueLbl.text = elixirData.battleScore.ToString();
        List<DanYaoRealmClass> list = new List<DanYaoRealmClass>();
        for (int i=0;i< elixirData.levelItem.Count; i++)
        {
            DanYaoRealmClass danyao = new DanYaoRealmClass();
            // The state is relative to the current level: with level 2, entries at levels 1 and 2
            // get 2 (reached), level 3 gets 1 (next) and levels 4 and up get 0.
            if(elixirData.levelItem[i].level == elixirData.level + 1)
            {
                danyao.realmState = 1;
            }
            else if (elixirData.levelItem[i].level > elixirData.level + 1)
            {
                danyao.realmState = 0;
            }
            else
            {
                danyao.realmState = 2;
            }
            danyao.levelName = elixirData.levelItem[i].levelName;
            danyao.content = elixirData.levelItem[i].levelContent;
            // The sprite follows list position, not level number, so the first entry always uses
            // xl1.
            danyao.sptName = string.Format("xl{0}",i+1);
            list.Add(danyao);
        }
        mRealmCon.SetContents(list.ToArray());
        mRealmCon.container.Reposition();
        // In the breakthrough view the comparison list is rebuilt and the required goods shown;
        // the use list is still refilled below in both views.
        if(elixirData.canStage)
        {
            mPropertyCon.container.Clear();
            mRightAddPropertyObj.SetActive(false);
            mRightTuPo.SetActive(true);
            SetProperContents(elixirData.attriTypeValueItem, elixirData.nextAttriTypeValueItem);
            ItemCell cell = CommonTools.GetItemCell(elixirData.goodsItem);
            SetTupoGoodsData(cell);
            mAttackDesLbl.text = elixirData.stageContent;
        }
        else
        {
            // The add-attribute view clears the use list here, and it is refilled below from the
            // attribute goods.
            mUseCon.container.Clear();
            mRightAddPropertyObj.SetActive(true);
            mRightTuPo.SetActive(false);
        }
        // The bar starts at one fifth per level, e.g. level 3 gives 0.6.
        Bad.fillAmount = elixirData.level * 0.2f;
        List<GoodsBaseNumItem> list1 = new List<GoodsBaseNumItem>();
        for(int j=0;j< elixirData.attirItem.Count; j++)
        {
            list1.Add(elixirData.attirItem[j].goodsItem);
            // Left-column children are named by index ("0", "1", ...); an attribute with no
            // matching child still adds its goods to the use list.
            Transform tran = mLeftObj.transform.Find(j.ToString());
            if (tran != null)
            {
                UILabel lal1 = tran.Find("propertyLbl").GetComponent<UILabel>();
                UILabel lal2 = tran.Find("proLbl").GetComponent<UILabel>();
                Transform sptTran = tran.Find("proSpt");
                lal1.text = PropertyDefine.GetAttName(elixirData.attirItem[j].attriTypeValueItem.attriType, false);
                lal2.text = string.Format("{0}/{1}",elixirData.attirItem[j].attriTypeValueItem.attriValue, elixirData.attirItem[j].maxAttrValue);
                // The bar scale is the value over its maximum, e.g. 30 of 60 gives 0.5.
                float scalInt = (float)elixirData.attirItem[j].attriTypeValueItem.attriValue / (float)elixirData.attirItem[j].maxAttrValue;
                sptTran.localScale = Vector3.one * scalInt;
                // Only a bar whose value equals its maximum reaches a scale of exactly one, and
                // each such bar adds 0.033, e.g. level 2 with three full bars gives 0.4 + 0.099 =
                // 0.499.
                if(sptTran.localScale == Vector3.one)
                {
                    Bad.fillAmount += 0.033f;
                }
            }
        }
        // The use list holds one goods entry per attribute, in attribute order.
        mUseCon.SetContents(CommonTools.GetItemCell(list1).ToArray());
        mUseCon.container.Reposition();
    }
    /// <summary>
    /// Builds the comparison rows from the next-stage attributes, so an attribute present only in
    /// the current list is not shown.
    /// </summary>
    void SetProperContents(List<AttriTypeValueItem> attriTypeValueItem,List<AttriTypeValueItem> nextAttriTypeValueItem)
    {
        List<DanyaoAttriValueItem> list = new List<DanyaoAttriValueItem>();
        for (int j = 0; j < nextAttriTypeValueItem.Count; j++)
        {
            DanyaoAttriValueItem proper = new DanyaoAttriValueItem();
            proper.attriType = nextAttriTypeValueItem[j].attriType;
            proper.nextValue = nextAttriTypeValueItem[j].attriValue;
            proper.curValue = 0;
            // Looks up the current value of the same attribute type and keeps 0 when the current
            // stage lacks it.
            for (int k = 0; k < attriTypeValueItem.Count; k++)
            {
                if (attriTypeValueItem[k].attriType == nextAttriTypeValueItem[j].attriType)
                {
                    proper.curValue = attriTypeValueItem[k].attriValue;
                    break;
                }
            }
            list.Add(proper);
        }
        mPropertyCon.SetContents(list.ToArray());
        mPropertyCon.container.Reposition();
    }
    /// <summary>
    /// Shows the breakthrough goods with owned and required counts, where mCell.count is the
    /// required amount; a null cell leaves the labels and goodsId unchanged.
    /// </summary>
    void SetTupoGoodsData(ItemCell mCell)
    {
        if (mCell == null)
        {
            return;
        }
        // Stored as text so ItemNumChangeEvt can compare it with changed goods.
        goodsId = mCell.data.BaseData.commonItem.goodsId.ToString();
        int curCount = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mCell.data.BaseData.commonItem.goodsId, false);
        // When the player owns too few, only the owned number is wrapped in an NGUI color tag,
        // e.g. owning 2 of 5 gives "Name[-]([ff5b5b]2[-]/5)".
        if (curCount >= mCell.count)
        {
            mNumLbl.text = string.Format("{0}({1}/{2})", mCell.data.name,
            RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mCell.data.BaseData.commonItem.goodsId, false), mCell.count);
        }
        else
        {
            mNumLbl.text = string.Format("{0}[-]([ff5b5b]{1}[-]/{2})", mCell.data.name,
                RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mCell.data.BaseData.commonItem.goodsId, false), mCell.count);
        }
        mIcon.IconID = mCell.data.imageId;
        CommonTools.SetQuality(mQualitySpt, mCell.data.qualityType);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
    }
    void ItemNumChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        // Events arriving before the label is bound or before any goods are shown are dropped.
        if(cell == null || mNumLbl == null || string.IsNullOrEmpty(goodsId))
        {
            return;
        }
        // A matching change rebuilds the cell from the manager's data, so the owned count is read
        // again from the bag.
        if(cell.data.goodsId.ToString()== goodsId)
        {
            SetTupoGoodsData(CommonTools.GetItemCell(DanYaoManager.GetInstance().data.goodsItem));
        }
           
    }
     
}

/// <summary>
/// Row data for one realm level: realmState is 0 for levels beyond the next, 1 for the next level
/// and 2 for levels reached, and DanYaoRealmItem styles the row by it.
/// </summary>
public class DanYaoRealmClass
{
    public int realmState;
    public string levelName;
    public string content;
    public string sptName;
    public int iconID;
}
/// <summary>
/// Row data for one attribute in the breakthrough comparison; curValue stays 0 when the current
/// stage lacks that attribute type.
/// </summary>
public class DanyaoAttriValueItem
{
    public int attriType;
    public int curValue;
    public int nextValue;
}
