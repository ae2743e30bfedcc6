/*
 * Shows one anqi menu entry (AnqiMenuItem) with its icon, name, type, quality, level, battle
 * score, equipped and activated markers, and a red point. The red point depends on the materials
 * the player holds, so Red runs on every goods change and anqi data notify while the cell is in a
 * container. A click sends message 825 for the entry and hides the main UI's plan list and book,
 * which AnQCastTipUI.OnCloseComplete shows again.
 */
using Albenor.Commons.Network;
using UnityEngine;
using ProtoAnqi;

public class AnQiAdornItem : ASUIItemBase
{
    GameObject m_btn;
    UISprite m_Quality;
    UIIcon m_Icon;
    UILabel m_Count;
    GameObject m_Effect;
    UILabel m_Level;
    UILabel m_Name;
    GameObject m_Point;
    GameObject m_HasEquip;
    UISprite m_Type;
    GameObject mActivate;
    UILabel m_War;
    public bool isPos;
    public AnqiMenuItem item;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "btn":
                {
                    m_btn = widget.widgetGo;
                    break;
                }
            case "Quality":
                {
                    m_Quality = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "Type":
                {
                    m_Type = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }

            case "Icon":
                {
                    m_Icon = widget.widgetGo.GetComponent<UIIcon>();
                    break;
                }
            case "Count":
                {
                    m_Count = widget.widgetGo.GetComponent<UILabel>();
                    m_Count.text = string.Empty;
                    break;
                }

            case "Effect":
                {
                    m_Effect = widget.widgetGo;
                    break;
                }
            case "Level":
                {
                    m_Level = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "War":
                {
                    m_War = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }

            case "Name":
                {
                    m_Name = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Point":
                {
                    m_Point = widget.widgetGo;
                    break;
                }
            case "HasEquip":
                {
                    m_HasEquip = widget.widgetGo;
                    break;
                }
             case "Activate":
                {
                    mActivate = widget.widgetGo;
                    break;
                }
        }
    }

    /// <summary>
    /// Fills the cell from an AnqiMenuItem, then runs Red and SetLevel. Red needs item to be set,
    /// so this must run before either event fires.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        item = content as AnqiMenuItem;
        
        this.m_HasEquip.SetActive(this.item.wear);
        this.m_Icon.IconID = this.item.iconId;
        m_Name.text = CommonTools.GetColorByQuality(this.item.quality) + this.item.anqiName;
        m_Type.spriteName = CommonTools.GetSpriteNameByType(item.anqiType);
        CommonTools.SetQuality(m_Quality, item.quality);
        UIEventListener.Get(m_btn).onClick = ClickItem1;
        Red();
        SetLevel();
       
    }

    /// <summary>
    /// The battle score and the activate marker are visible only for activated entries. A level of
    /// zero or below leaves the level label blank.
    /// </summary>
    void SetLevel()
    {
        this.m_War.gameObject.SetActive(item.activate);
        if (item.activate)
        {

            mActivate.SetActive(true);
        }
        else
        {
            mActivate.SetActive(false);
        }
        if (item.anqiLevel > 0)
        {
            m_Level.text = this.item.anqiLevel.ToString();
        }
        else
        {
            m_Level.text = string.Empty;
        }
        m_War.text = item.battleScore.ToString();
    }

    /// <summary>
    /// AnQiManager.Booklist must hold item.anqiId, because the indexer is used without a check. For
    /// an entry that is not activated, each required material is compared with the player's count.
    /// The first shortfall hides the point and returns. Example: needing 5 of a goods and holding 3
    /// hides the point. When every requirement is met, the point shows and red point 64 is set to
    /// true. Activated entries always hide the point.
    /// </summary>
    void Red()
    {
        AnqiMenuNotifyDataItem mList = AnQiManager.GetInst().Booklist[item.anqiId];
        
        
        if (!item.activate)
        {
             for (int i = 0; i < mList.goodsItems.Count; i++)
             {

                 int t = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mList.goodsItems[i].goodsId, false);
                 int m = mList.goodsItems[i].number;
                 if (t < m)
                 {
                     m_Point.SetActive(false);
                     return;
                 }
             }
             
            m_Point.SetActive(true);
            RedPointSystem.GetInstance().OnRedPointNomrmalChange(64, true);
        }
        else
        {
            m_Point.SetActive(false);
        }
       
    }

    /// <summary>
    /// Both subscriptions are kept only while the cell is in a container, and OnRemove drops the
    /// same two.
    /// </summary>
    public override void OnAdd()
    {
        base.OnAdd();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += Red;
        AnQiManager.GetInst().OnAnqiAnqiDataNotify += Red;
    }
    public override void OnRemove()
    {
        base.OnRemove();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= Red;
        AnQiManager.GetInst().OnAnqiAnqiDataNotify -= Red;
    }
    /// <summary>
    /// Builds a C0825 message with only anqiId set and sends it as notification 825. The main AnQi
    /// UI must be open, because its result is used without a null check.
    /// </summary>
    public void ClickItem1(GameObject pObj)
    {
        C0825_AnqiMenuMakePanelRespMessage msgReq = new C0825_AnqiMenuMakePanelRespMessage();
        msgReq.anqiId = item.anqiId;
        Notification msg = GameServerHelper.GetInstance().GetMessage(825);
        msg.SetData(msgReq);
        GameServerHelper.GetInstance().SendMessage(msg);

        AnQiMainUI NextUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineAnQi.MODULE_ID, 0) as AnQiMainUI;
        NextUI.mPlan.container.gameObject.SetActive(false);
        NextUI.mbook.SetActive(false);
    }
}
