/*
 * Detail window for one elixir item given to OnStart. It fills in the name, icon and quality
 * frames, plus a text block with the item's description, attribute bonuses, effects and suit
 * information, and then either a condition list or a cost list. Widgets are captured by child name
 * during assembly, where the close, activate and go buttons are also wired. Activate sends request
 * 2953 with the elixir id, and go sends 1021 with the first condition's target id. Suit and elixir
 * details come from SoulManager's exlidic and suitdic tables, and the file ends with small data
 * holder classes.
 */
using System.Collections.Generic;
using ProtoShapeShifting;
using UnityEngine;

public class SoulInternalActUI : ASteinUIBase
{
    /// <summary>
    /// Item passed to OnStart. Both button handlers read it, so they depend on OnStart having run.
    /// </summary>
    ShapeShiftingElixirItem pmsg;
    public override void OnOpenBegin()
    {
    }

    GameObject m_InternalGrid;
    GameObject m_conditionGrid;
    GameObject m_Close;
    UILabel m_name;
    UILabel m_ActLaber;
    GameObject m_activateBtn;
    GameObject m_gotoBtn;

    //内丹品质
    UISprite m_quality;
    UISprite qualityBg; UIIcon m_Icon;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        // Widgets without a game object are skipped before the name switch.
        if (widget.widgetGo == null)
        {
            return;
        }

        switch (widget.widgetGo.name)
        {
            case "InternalGrid":
                m_InternalGrid = widget.widgetGo;
                break;
            case "cibdtuibGrid":
                m_conditionGrid = widget.widgetGo;
                break;
            case "Close":
                m_Close = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = (go) =>
                {
                    SelfClose();
                };
                break;
            case "activateBtn":
                m_activateBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = ActuveClik;
                break;
            case "gotoBtn":
                m_gotoBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = ActLaberlik;
                break;
            case "name":
                m_name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ActLaber":
                m_ActLaber = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Icon":
                m_Icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "quality":
                m_quality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "qualityBg":
                qualityBg = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        // param is cast with as, and the lines below dereference it right away.
        pmsg = param as ShapeShiftingElixirItem;
        //名字
        m_name.text = CommonTools.GetColorByQuality(pmsg.quality) + pmsg.elixirName;
        m_Icon.IconID = pmsg.iconId;
        //设置品质背景和品质框  底色
        CommonTools.SetElixirQuality(m_quality, pmsg.quality);
        CommonTools.SetQualityBG(qualityBg, pmsg.quality);

        string dec1 = string.Empty;
        dec1 += pmsg.detail;

        // Each section heading is wrapped in a color tag and then reset to white.
        dec1 += "\n\n" + "[CDC192]" + ManualLangCommon.GetString(95237) + "[ffffff]";
        for (int i = 0; i < pmsg.upgradeItem.attrItem.Count; i++)
        {
            var r = pmsg.upgradeItem.attrItem[i];
            // Attribute names longer than two characters get 8 spaces before the value instead of
            // 11, so shorter names are padded further to roughly align the values.
            if (XBActorCommon.PropertyDefine.GetAttName(r.attriType).Length > 2)
            {
                string name = dec1;
                dec1 = name + "      [ffffff]" + XBActorCommon.PropertyDefine.GetAttName(r.attriType) + "        [49DD2D]" + r.attriValue + "\n";
            }
            else
            {
                string name = dec1;
                dec1 = name + "      [ffffff]" + XBActorCommon.PropertyDefine.GetAttName(r.attriType) + "           [49DD2D]" + r.attriValue + "\n";
            }
        }
        dec1 += "[ffffff]";
        // Effects are appended on one line, each prefixed by spaces, with a single newline after
        // the last one.
        if (pmsg.upgradeItem.effectList.Count > 0)
        {
            for (int i = 0; i < pmsg.upgradeItem.effectList.Count; i++)
            {
                dec1 += "      " + pmsg.upgradeItem.effectList[i];
            }
            dec1 += "\n";
        }

        dec1 += "\n";
        // The suit id is looked up by elixirId in exlidic. Suit effects are added only when the
        // suit exists and has at least one effect.
        int suitid = SoulManager.GetInstance().exlidic[pmsg.elixirId].suitId;
        if (SoulManager.GetInstance().suitdic.ContainsKey(suitid) && SoulManager.GetInstance().suitdic[suitid].effectList.Count > 0)
        {
            dec1 += "[CDC192]" + ManualLangCommon.GetString(333) + "\n[ffffff]";
            foreach (var it in SoulManager.GetInstance().suitdic[suitid].effectList)
            {
                dec1 += "      " + it + "\n";
            }
        }
        // Adds the suit name with a label, followed by every member elixir's name separated by two
        // spaces. An id of 0 gets three extra leading spaces.
        if (SoulManager.GetInstance().suitdic.ContainsKey(suitid))
        {
            string name = dec1;
            dec1 = name + "\n[CDC192]" + SoulManager.GetInstance().suitdic[suitid].suitName + ManualLangCommon.GetString(95245) + "\n[ffffff]";
            List<int> li = new List<int>();
            li.AddRange(SoulManager.GetInstance().suitdic[suitid].suitIds);
            if (li.Count > 0)
            {
                foreach (int id in li)
                {
                    if (id == 0)
                    {
                        name = dec1;
                        dec1 = name + "   " + SoulManager.GetInstance().exlidic[id].elixirName + "  ";
                    }
                    else
                    {
                        name = dec1;
                        dec1 = name + SoulManager.GetInstance().exlidic[id].elixirName + "  ";
                    }
                }
            }
        }
        m_ActLaber.text = dec1;

        if (pmsg.condItems.Count > 0)
        {
            // When conditions exist, activate is shown only if the first condition is met and go
            // is shown otherwise. Cost slots 0 to 2 are hidden.
            m_activateBtn.SetActive(pmsg.condItems[0].meetCond);
            m_gotoBtn.SetActive(!pmsg.condItems[0].meetCond);

            for (int i = 0; i < 3; i++)
            {
                GameObject go = m_InternalGrid.transform.Find(i.ToString()).gameObject;
                go.SetActive(false);
            }

            // Condition j fills the label child named j and shows it with "(cur/max)" progress,
            // using one color tag for a met condition and another for an unmet one.
            for (int j = 0; j < pmsg.condItems.Count; j++)
            {
                UILabel la = m_conditionGrid.transform.Find(j.ToString()).GetComponent<UILabel>();
                la.gameObject.SetActive(true);
                if (pmsg.condItems[j].meetCond)
                {
                    la.text = "[3B9236]" + pmsg.condItems[j].cond + "(" + pmsg.condItems[j].progressCur + "/" + pmsg.condItems[j].progressMax + ")";
                }
                else
                {
                    la.text = "[C32E00]" + pmsg.condItems[j].cond + "(" + pmsg.condItems[j].progressCur + "/" + pmsg.condItems[j].progressMax + ")";
                }
            }
        }
        else
        {
            // With no conditions, activate is shown, go is hidden, and condition labels 0 to 3 are
            // hidden.
            m_gotoBtn.SetActive(false);
            m_activateBtn.SetActive(true);

            for (int i = 0; i < 4; i++)
            {
                UILabel la = m_conditionGrid.transform.Find(i.ToString()).GetComponent<UILabel>();
                la.gameObject.SetActive(false);
            }

            // Goods alone, tokens alone, or both together fill the slots.
            List<ItemCell> icList = CommonTools.GetItemCell(pmsg.liteItems);
            // Slot i, the child named i, receives icList[i]. With both lists present, the count is
            // tokens plus goods; for example, 1 token and 2 goods fill slots 0 to 2.
            if (pmsg.liteItems != null)
            {
                if (pmsg.liteItems.goodses != null && pmsg.liteItems.tokens == null)
                {
                    for (int i = 0; i < pmsg.liteItems.goodses.Count; i++)
                    {
                        GameObject go = m_InternalGrid.transform.Find(i.ToString()).gameObject;
                        go.SetActive(true);
                        // AddComponent runs each time a slot is filled, so the helper is attached
                        // anew on every start.
                        CommonConsumeHelper helper = go.AddComponent<CommonConsumeHelper>();
                        helper.Init(true, true);
                        helper.SetItemCell(icList[i]);
                    }
                }
                else if (pmsg.liteItems.tokens != null && pmsg.liteItems.goodses == null)
                {
                    for (int i = 0; i < pmsg.liteItems.tokens.Count; i++)
                    {
                        GameObject go = m_InternalGrid.transform.Find(i.ToString()).gameObject;
                        go.SetActive(true);
                        CommonConsumeHelper helper = go.AddComponent<CommonConsumeHelper>();
                        helper.Init(true, true);
                        helper.SetItemCell(icList[i]);
                    }
                }
                else if (pmsg.liteItems.tokens != null && pmsg.liteItems.goodses != null)
                {
                    for (int i = 0; i < pmsg.liteItems.tokens.Count + pmsg.liteItems.goodses.Count; i++)
                    {
                        GameObject go = m_InternalGrid.transform.Find(i.ToString()).gameObject;
                        go.SetActive(true);
                        CommonConsumeHelper helper = go.AddComponent<CommonConsumeHelper>();
                        helper.Init(true, true);
                        helper.SetItemCell(icList[i]);
                    }
                }
            }
        }
    }

    public void ActLaberlik(GameObject go)
    {
        // Request 1021 is sent only when the first condition's target id is non-zero; otherwise
        // the click does nothing.
        if (pmsg.condItems[0].targetGoId != 0)
        {
            ProtoProceed.C1021_ProceedGoReqMessage msg = new ProtoProceed.C1021_ProceedGoReqMessage();
            Albenor.Commons.Network.Notification ntf = GameServerHelper.GetInstance().GetMessage(1021);
            msg.goId = pmsg.condItems[0].targetGoId;
            ntf.SetData<ProtoProceed.C1021_ProceedGoReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(ntf);
        }
    }

    public void ActuveClik(GameObject go)
    {

        // Activation request 2953 carries only the elixir id of the item shown.
        ProtoShapeShifting.C2953_ShapeShiftingElixirActiveReqMessage msg = new ProtoShapeShifting.C2953_ShapeShiftingElixirActiveReqMessage();
        Albenor.Commons.Network.Notification ntf = GameServerHelper.GetInstance().GetMessage(2953);
        msg.elixirId = pmsg.elixirId;
        ntf.SetData<ProtoShapeShifting.C2953_ShapeShiftingElixirActiveReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(ntf);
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

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }
}

/// <summary>
/// Holder pairing an elixir id with an activation flag.
/// </summary>
public class SuitAct
{
    public int elixiid;
    public bool act;
}

/// <summary>
/// Holder pairing an elixir id with an index and an instance id string.
/// </summary>
public class SoulInterIndexAndInstanceId
{
    public int elixirId;
    public int index;
    public string instanceId;
}

/// <summary>
/// Holder for an elixir's id, icon, quality, level, name, description text and type.
/// </summary>
public class SoulInter
{
    public int elixirId;
    public int iconid;
    public int quality;
    public int level;
    public string name;
    public string dec;
    public int type;
}

/// <summary>
/// Holder for the quality, name and icon id used to display an elixir.
/// </summary>
public class SoulInternalAct
{
    public int quality;
    public string elixirName;
    public int iconId;
}
