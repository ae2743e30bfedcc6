/*
 * Shows the reward summary for one child travel area from the panel response passed to OnStart.
 * OnPostWidgetAssemble caches the labels, icon, frame, close button, item grid and attribute grid
 * by widget name, and OnStart fills them from the message. The final reward slot can come from one
 * of three parts of the message: an attribute item, a goods item or a condition-rate item. Each
 * part sets its own visibility, text and click action on the shared icon.
 */
using ProtoChild;
using Albenor;
using Albenor.Commons;
using System;
using UnityEngine;

public class BabPandectUI : ASteinUIBase
{
    GameObject mCancleBtn;
    UILabel m_Name;
    UILabel m_Num;
    UILabel m_StorehouseName;
    UILabel m_StorehouseDescribe;
    UILabel m_StorehouseDescrNum;
    UIIcon m_Storehouse;
    UISprite m_Storehousefr;
    UILabel m_Equippedwithprompt;
    GameObject PriGrid;
    ContainerWidget mGrid;

    ProtoChild.C1929_ChildTravelAreaPanelRespMessage pmsg;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        string name = widget.widgetGo.name;
        switch (name)
        {
            case "Name":
                m_Name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Equippedwithprompt":
                m_Equippedwithprompt = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Num":
                m_Num = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "StorehouseName":
                m_StorehouseName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "StorehouseDescrNum":
                m_StorehouseDescrNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Storehouse":
                m_Storehouse = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "StorehouseFr":
                m_Storehousefr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Colse":
                mCancleBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                break;
            case "Grid":
                // The grid gets a BabyWeaponItem prefab here, so OnStart can fill it straight from
                // the message's owned items.
                mGrid = widget as ContainerWidget;
                BabyWeaponItem grid = SteinGeneralUtils.EnsureComponent<BabyWeaponItem>(Module.LoadGameObject("BabyWeaponItem"));
                mGrid.SetPrefab(grid);
                break;
            case "PriGrid":
                PriGrid = widget.widgetGo;
                break;
        }
    }

    public override void OnStart(System.Object param = null)
    {
        // The message is read without a null check, so OnStart must receive a
        // C1929_ChildTravelAreaPanelRespMessage.
        pmsg = param as ProtoChild.C1929_ChildTravelAreaPanelRespMessage;
        
        // The area name comes from BabyManager's TravelArea table indexed by the message's areaId,
        // so that entry must exist.
        m_Name.text = BabyManager.GetInst().TravelArea[pmsg.areaId].name;
        // Localized format string 95125 gets the final count through its {0} slot.
        m_StorehouseDescrNum.text = String.Format(ManualLangCommon.GetString(95125), pmsg.finallyTimes);
        m_Num.text = pmsg.curTimes.ToString();
        mGrid.SetContents(pmsg.ownItems.ToArray());
        // The three reward branches are checked in this order and write to the same icon, name and
        // visibility widgets. If more than one part is set, the later branch overwrites what the
        // earlier one wrote. If none is set, nothing here changes those widgets.
        if (pmsg.finallyItem.attributeItem != null)
        {
            m_Storehouse.gameObject.SetActive(true);
            m_Storehousefr.gameObject.SetActive(true);
            PriGrid.SetActive(true);
            m_Equippedwithprompt.gameObject.SetActive(false);
            m_Storehouse.IconID = pmsg.finallyItem.attributeItem.iconId;
            m_StorehouseName.text = pmsg.finallyItem.attributeItem.name;
            CommonTools.SetQuality(m_Storehousefr, pmsg.finallyItem.attributeItem.quality);
            // Each attribute goes to the PriGrid child named by its index ("0", "1", …) as the
            // attribute name, two spaces, then the value. PriGrid needs a child for every
            // attribute index.
            for (int i = 0; i < pmsg.finallyItem.attributeItem.attributes.Count; i++)
            {
                PriGrid.transform.Find(i.ToString()).GetComponent<UILabel>().text = XBActorCommon.PropertyDefine.GetAttName(pmsg.finallyItem.attributeItem.attributes[i].attriType, false) + "  " + pmsg.finallyItem.attributeItem.attributes[i].attriValue;
            }
            // The delegate captures pmsg, so a click opens weapon info for the attribute item of
            // the message current at click time.
            UIEventListener.Get(m_Storehouse.gameObject).onClick = delegate(GameObject o)
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_WeaponInfo,pmsg.finallyItem.attributeItem);
            };
        }

        if (pmsg.finallyItem.goodsItem != null) //处理物品数据
        {
            PriGrid.SetActive(false);

            m_Storehouse.gameObject.SetActive(true);
            m_Storehousefr.gameObject.SetActive(true);
            m_Equippedwithprompt.gameObject.SetActive(false);

            m_Storehouse.IconID = pmsg.finallyItem.goodsItem.imageId;
            m_StorehouseName.text = CommonTools.GetColorByQuality(pmsg.finallyItem.goodsItem.qualityType) + pmsg.finallyItem.goodsItem.name;
            CommonTools.SetQuality(m_Storehousefr, pmsg.finallyItem.goodsItem.qualityType);

            // Clicking a goods reward sends request 507 with the goods id instead of opening a
            // panel directly.
            UIEventListener.Get(m_Storehouse.gameObject).onClick = delegate(GameObject o)
            {
                ProtoGoods.C0507_GoodsBaseInfoReqMessage req = new ProtoGoods.C0507_GoodsBaseInfoReqMessage();
                req.goodsId = pmsg.finallyItem.goodsItem.goodsId;
                Albenor.Commons.Network.Notification notify = GameServerHelper.GetInstance().GetMessage(507);
                notify.SetData(req);
                GameServerHelper.GetInstance().SendMessage(notify);
            };
        }

        if (pmsg.finallyItem.conditionRateItem != null)
        {
            PriGrid.SetActive(false);

            m_Storehouse.gameObject.SetActive(true);
            // Condition-rate rewards show no quality frame and use the prompt label for their
            // description.
            m_Storehousefr.gameObject.SetActive(false);
            m_Equippedwithprompt.gameObject.SetActive(true);
            m_Storehouse.IconID =  pmsg.finallyItem.conditionRateItem.iconId;
            m_StorehouseName.text = pmsg.finallyItem.conditionRateItem.name;
            m_Equippedwithprompt.text = pmsg.finallyItem.conditionRateItem.desc;
        }
    }

    public override void OnOpenBegin(){}

    protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI(); 
	}

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null) { }

    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }

    public override void OnCloseComplete()
	{
		base.OnCloseComplete();
	}

    public void OnCloseClick(GameObject pObj)
    {
        this.SelfClose(null);
    }
}
