/*
 * Renders one elixir cell in a list and drives its actions. OnPostWidgetAssemble binds child
 * widgets by their GameObject name and hooks up the icon and the activate button. It must run
 * before SetContentImpl, which reads those fields to show the ShapeShiftingElixirItem. Clicking
 * the icon builds a colour-tagged description from SoulManager's exlidic and suitdic and opens the
 * tip window with a SoulInter, while the activate button opens the activation window with the item
 * itself. The red point is recomputed by InternRedStart when content with active 0 is set and,
 * between OnAdd and OnRemove, on SoulManager's OnInternRed and on token or goods changes.
 */
using System;
using System.Collections.Generic;
using Albenor.Commons;
using UnityEngine;
using static XBActorCommon;

public class SoulInternItem : ASUIItemBase
{
    private GameObject m_Mask;
    public UIToggle mtog;
    private UISprite mQuality;
    private UIIcon mIcon;
    private UILabel mLevel;
    private UISprite m_type;
    private UILabel mName;
    private GameObject mPoint;
    private GameObject mActivateBtn;    //激活
    /// <summary>
    /// Current item, replaced on every SetContentImpl; the click handlers and InternRedStart read
    /// it, so they assume content has already been set.
    /// </summary>
    public ProtoShapeShifting.ShapeShiftingElixirItem mitem;
    bool mIsPress = false;
    int mCheckType = 0;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Mask":
                m_Mask = widget.widgetGo;
                // The toggle lives on the same Mask object; OnSelect switches it on once the main
                // soul UI has taken the selection.
                mtog = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Point":
                mPoint = widget.widgetGo;
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Type":
                m_type = widget.widgetGo.GetComponent<UISprite>();                
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                UIEventListener.Get(widget.widgetGo).onClick = OnTipClike;
                break;
            case "Level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ActivateBtn":
                mActivateBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnActivateClick;
                // The button caption comes from the localisation table and is set once at
                // assembly, not per item.
                mActivateBtn.GetComponentInChildren<UILabel>().text = ManualLangCommon.GetString(1002547);
                break;
        }
    }
    /// <summary>
    /// 激活
    /// </summary>
    /// <param name="go"></param>
    public void OnActivateClick(GameObject go)
    {
        // Passes the whole item as the window parameter, so the activation window receives the
        // same object this cell displays.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_INTERNAL_ACT, mitem);
    }

    public override void SetContentImpl(object content)
    {
        // A content object of another type leaves mitem null and skips all of the filling, so the
        // widgets keep what they showed before.
        mitem=content as ProtoShapeShifting.ShapeShiftingElixirItem;
        if (mitem != null)
        {
            mIcon.IconID = mitem.iconId;
            mName.text = CommonTools.GetColorByQuality(mitem.quality) +mitem.elixirName;
            mLevel.gameObject.SetActive(mitem.level > 0);
            mLevel.text = string.Format(ManualLangCommon.GetString(1000661), mitem.level);
            CommonTools.SetElixirQuality(mQuality, mitem.quality);
            // active 0 greys the mask and shows the activate button; any other value hides the
            // button and shows the type sprite instead, so exactly one of the two appears.
            ColorUtils.GraySprite(m_Mask.GetComponent<UISprite>(), mitem.active==0);
            mActivateBtn.SetActive(mitem.active == 0);
            // Assigning onClick replaces the previous handler, so refilling a reused cell does not
            // stack selection callbacks.
            UIEventListener.Get(m_Mask).onClick = (GameObject o) => OnSelect();
            RefreshLevel();
            m_type.gameObject.SetActive(!(mitem.active == 0));
            // SetInterObj also sets the red point as a side effect: hidden for 1 and 2, recomputed
            // through InternRedStart for 0, untouched for other values, which map to an empty
            // sprite name.
            m_type.spriteName = SetInterObj(mitem.active);
        }
    }

    private void OnTipClike(GameObject go)
    {
        var _Inter = new SoulInter();
        _Inter.iconid = mitem.iconId;
        _Inter.level = mitem.level;
        _Inter.quality = mitem.quality;
        _Inter.name = mitem.elixirName;
        var _dec =string.Empty;
        // Bracketed hex codes are NGUI colour tags; the header is drawn in one colour and switched
        // back to white before the attribute lines.
        _dec += mitem.detail + "\n" + "\n" + "[CDC192]" + ManualLangCommon.GetString(95237) + "[ffffff]";
        // Requires mitem.elixirId to be a key of exlidic; the entry is looked up again on every
        // iteration and in each section below.
        for (int i = 0; i < SoulManager.GetInstance().exlidic[mitem.elixirId].upgradeItem.attrItem.Count; i++)
        {
            var info = SoulManager.GetInstance().exlidic[mitem.elixirId].upgradeItem.attrItem[i];
            // Names longer than two characters get eight spaces before the value, shorter ones
            // eleven, so a two-character name is padded three spaces more.
            if (PropertyDefine.GetAttName(info.attriType,false).Length > 2)
            {
                _dec += "" + "      " + "[ffffff]" + PropertyDefine.GetAttName(info.attriType,false) +"        " + "[49DD2D]" + info.attriValue + "\n";
            }
            else
            {
                _dec += "" + "      " + "[ffffff]" + PropertyDefine.GetAttName(info.attriType, false) + "           " + "[49DD2D]" + info.attriValue + "\n";
            }
        }
        _dec += "[ffffff]";
        if (SoulManager.GetInstance().exlidic[mitem.elixirId].upgradeItem.effectList.Count > 0)
        {
            for (int i = 0; i < SoulManager.GetInstance().exlidic[mitem.elixirId].upgradeItem.effectList.Count; i++)
            {
                // Effect strings are separated only by spaces, and a single newline follows the
                // whole group.
                _dec += "" + "      " + SoulManager.GetInstance().exlidic[mitem.elixirId].upgradeItem.effectList[i];
            }
            _dec += "" + "\n";
        }
        _dec += "\n";
        var suitId = SoulManager.GetInstance().exlidic[mitem.elixirId].suitId;
        // Suit sections are added only when the suit id is in suitdic; the effect header appears
        // only when that suit has at least one effect.
        if (SoulManager.GetInstance().suitdic.ContainsKey(suitId))
        {
            if (SoulManager.GetInstance().suitdic[suitId].effectList.Count >0)
            {
                _dec += "" + "[CDC192]" + ManualLangCommon.GetString(333) + "\n" + "[ffffff]";
                foreach (var item in SoulManager.GetInstance().suitdic[suitId].effectList)
                {
                    _dec += "" + "      " + item + "\n";
                }
            }
        }
        if (SoulManager.GetInstance().suitdic.ContainsKey(suitId))
        {
            _dec += "" + "\n" + "[CDC192]" + SoulManager.GetInstance().suitdic[suitId].suitName + ManualLangCommon.GetString(95245) + "\n" + "[ffffff]";
            var list = new List<int>();
            // Lists the member elixirs of the suit by name, so every id in suitIds must also be a
            // key of exlidic.
            list.AddRange(SoulManager.GetInstance().suitdic[suitId].suitIds);
            if (list.Count >0)
            {
                foreach (var item in list)
                {
                    if (item == 0)
                    {
                        _dec += "" +"   " +SoulManager.GetInstance().exlidic[item].elixirName + "  ";
                    }
                    else
                    {
                        _dec += "" + SoulManager.GetInstance().exlidic[item].elixirName + "  ";
                    }
                }
            }
        }
        _Inter.dec = _dec;
        // Type 0 makes SoulInternalUI show the type text used for any value other than 1.
        _Inter.type = 0;
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_INTERNAL, _Inter);
    }

    /// <summary>
    /// Shows the red point when the item can be activated. With condition items, every one must
    /// have meetCond set; without them, every goods and token requirement in liteItems must be met.
    /// If neither holds, the point is hidden at the end.
    /// </summary>
    private void InternRedStart()
    {
        if (mitem.condItems.Count > 0)
        {
            var count = 0;
            for (int i = 0; i < mitem.condItems.Count; i++)
            {
                if (mitem.condItems[i].meetCond)
                {
                    count += 1;
                }
                // Checked inside the loop, but only true once every condition has been counted,
                // which can happen only on the last iteration.
                if (count >= mitem.condItems.Count)
                {
                    mPoint.SetActive(true);
                    return;
                }
            }
        }
        else
        {
            //材料足够提示红点
            var meetCount = 0;
            if (mitem.liteItems != null)
            {
                #region 物品
                for (int i = 0; i < mitem.liteItems.goodses.Count; i++)
                {
                    var num = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mitem.liteItems.goodses[i].goodsId, false, false);
                    // A requirement counts only when the held amount is strictly greater: holding
                    // 5 against a need of 5 does not count.
                    if (num > mitem.liteItems.goodses[i].number)
                    {
                        meetCount += 1;
                    }
                }
                #endregion
                #region 货币
                for (int i = 0; i < mitem.liteItems.tokens.Count; i++)
                {
                    var num = MoneyManager.getInstance().GetMoneyValueByType(mitem.liteItems.tokens[i].type);
                    if (num > mitem.liteItems.tokens[i].num)
                    {
                        meetCount += 1;
                    }
                }
                #endregion
                // Example: 2 goods and 1 token need meetCount 3; with one of them short, meetCount
                // is 2 and the point stays hidden.
                if (meetCount >= mitem.liteItems.goodses.Count + mitem.liteItems.tokens.Count)
                {
                    mPoint.SetActive(true);
                    return;
                }
            }
        }
        mPoint.SetActive(false);
    }

    public string SetInterObj(int type)
    {
        switch (type)
        {
            case 2:
                mPoint.SetActive(false);
                return "tg_fl_ylq4";
            case 1:
                mPoint.SetActive(false);
                return "tg_fl_ylq7";
            case 0:
                InternRedStart();
                return "tg_fl_ylq8";
            default:
                return string.Empty;
        }
    }

    private void RefreshLevel()
    {
        mLevel.text = mitem.level.ToString();
    }

    public override void OnAdd()
    {
        base.OnAdd();
        // These subscriptions keep the red point live while the cell is shown; OnRemove must
        // remove the same method groups, or the managers would keep calling a removed cell.
        SoulManager.GetInstance().OnInternRed += InternRedStart;
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += InternRedStart;
    }

    public override void OnRemove()
    {
        base.OnRemove();
        SoulManager.GetInstance().OnInternRed -= InternRedStart;
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= InternRedStart;
    }
    public void OnSelect()
    {
        // Acts only while the main soul UI is open; otherwise the click changes nothing, not even
        // the toggle.
        var UI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN) as SoulMainUI;
        if (UI != null)
        {
            UI.SetInterObj(mitem.active, mitem.elixirId);
            mtog.Set(true);
        }
    }

}
