/*
 * Shows one owned anqi (AnqiDataItem) as a list cell: icon, level, quality-coloured name, type
 * sprite, battle score, quality frame, effect and an equipped marker. While the cell sits in a
 * container it listens to AnQiManager.OnActiveAdornInvoke, so the marker follows wear changes. A
 * click opens the tips module with mode 1 for a worn item and 2 otherwise.
 */
using Albenor.Commons.Network;
using UnityEngine;
using ProtoAnqi;

public class AnQiAdornDataItem : ASUIItemBase
{
    GameObject m_btn;
    UISprite m_Quality;
    UIIcon m_Icon;
    UILabel m_Count;
    GameObject m_Effect;
    UILabel m_Level;
    UILabel m_Name;
    GameObject m_HasEquip;
    UISprite m_Type;
    UILabel m_War;
    public bool isPos;
    AnqiDataItem item1;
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
                    // The count label is cleared once at assembly and not set again by this class.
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
            case "HasEquip":
                {
                    m_HasEquip = widget.widgetGo;
                    break;
                }
        }
    }

    /// <summary>
    /// Reads the content as AnqiDataItem and fills every widget from it. The button click is bound
    /// again on each call, which replaces the earlier handler.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        item1 = content as AnqiDataItem;
        this.m_Icon.IconID = this.item1.iconId;
        // A level of zero or below leaves the level label blank.
        if (item1.dataItem.level > 0)
        {
            this.m_Level.text = this.item1.dataItem.level.ToString();
        }
        else
        {
            m_Level.text = string.Empty;
        }

        if (item1.castDataItem.castLevel > 0)
        {
            this.m_Name.text = CommonTools.GetColorByQuality(this.item1.quality) + this.item1.anqiName;
        }
        else
        {
            m_Name.text = CommonTools.GetColorByQuality(item1.quality) + item1.anqiName;
        }


        m_Type.spriteName = CommonTools.GetSpriteNameByType(item1.anqiType);
        m_War.text = item1.skillBattleScore.ToString();
        CommonTools.SetQuality(m_Quality, item1.quality);
        CommonTools.SetGoodsEffect(this.m_Effect, item1.effectId);
        Adorn();
        UIEventListener.Get(m_btn).onClick = ClickItem;
    }

    /// <summary>
    /// Reads item1.wear again on each manager notification, so the cell needs content before the
    /// event fires.
    /// </summary>
    void Adorn()
    {
        m_HasEquip.SetActive(this.item1.wear);
    }

    /// <summary>
    /// Subscribes while the cell is in a container, and OnRemove drops the subscription so removed
    /// cells stop reacting.
    /// </summary>
    public override void OnAdd()
    {
        base.OnAdd();
        AnQiManager.GetInst().OnActiveAdornInvoke += Adorn;
    }

    public override void OnRemove()
    {
        base.OnRemove();
        AnQiManager.GetInst().OnActiveAdornInvoke -= Adorn;
    }
    /// <summary>
    /// Chooses BrushManTipInfo mode 1 when the item is worn and mode 2 when it is not.
    /// </summary>
    public void ClickItem(GameObject pObj)
    {
        if (item1.wear)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTips.MODULE_ID, TipsModule.OUTFIT_TIP_BOSS_RUSH, new BrushManTipInfo(item1, true, 1));
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTips.MODULE_ID, TipsModule.OUTFIT_TIP_BOSS_RUSH, new BrushManTipInfo(item1, true, 2));
        }
      
    }
}
