/*
 * Shows the equipped hidden-weapon panel from a C0828 response: the total battle score, a grid of
 * owned hidden weapons, and one slot per response item with the summed skill battle score.
 * OnPostWidgetAssemble captures widgets by name and ManualAssembleUI gives the grid its
 * AnQiAdornDataItem prefab, so both must run before OnStart. OnStart stores the response and fills
 * everything once. Slots whose lock flag is set show either an equipped weapon, which opens a tip
 * on click, or an empty slot that can't be clicked. The other slots show a lock and a grade
 * requirement, and clicking one sends a 1021 request with that slot's go id.
 */
using System.Collections.Generic;
using ProtoAnqi;
using ProtoCommon;
using ProtoProceed;
using Albenor.Commons.Network;
using UnityEngine;

public class AnQiAdornUI : ASteinUIBase
{
    private GameObject m_Accord;

    private ContainerWidget m_AdornGrid;

    private GameObject m_close;

    private UILabel mfighting;

    private UILabel m_skillfighting;
    private GameObject m_Help;
    private GameObject g;
    /// <summary>
    /// The response passed to OnStart; SetUpdate and SetAccrod read it but never replace it.
    /// </summary>
    private C0828_AnqiWearPanelRespMessage pmsg;
    /// <summary>
    /// Running total of skillBattleScore over the equipped slots, rebuilt from zero on each
    /// SetAccrod call.
    /// </summary>
    int skillfig;
    /// <summary>
    /// Holds the go id of the last locked slot processed; click handlers use a per-slot copy
    /// instead.
    /// </summary>
    int gotoid;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched by their GameObject name, so a renamed prefab child leaves its field
        // null.
        switch (widget.widgetGo.name)
        {
            case "AdornGrid"://已装配
                    m_AdornGrid = widget as ContainerWidget;
                    break;
            case "Accord":
                    m_Accord = widget.widgetGo;
                    break;
            case "fighting"://总战斗力
                    mfighting = widget.widgetGo.GetComponent<UILabel>();
                    break;
            case "skillfighting":
                    m_skillfighting = widget.widgetGo.GetComponent<UILabel>();
                    break;
            case "Close":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickClose;
                break;
            case "help":
                    UIEventListener.Get(widget.widgetGo).onClick = OnClickHelp;
                    break;
            default:
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        // The param must be a C0828 response: the cast yields null otherwise, and SetUpdate reads
        // pmsg without checking.
        pmsg = param as C0828_AnqiWearPanelRespMessage;
        SetUpdate();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }
    private void SetUpdate()
    {
        mfighting.text = pmsg.battleScore.ToString();
        // The grid lists every hidden weapon in the manager's ordered list, separate from the slot
        // entries in the response.
        List<AnqiDataItem> mlist = AnQiManager.GetInst().GetOrderAnQiList();
        // Clearing before SetContents keeps rows from an earlier fill from staying in the grid.
        m_AdornGrid.container.Clear();
        m_AdornGrid.SetContents(mlist.ToArray());
        m_AdornGrid.container.Reposition();
        SetAccrod();
    }
    /// <summary>
    /// Slot i is the child of m_Accord named i as a string (for example "0", "1", "2"), so the
    /// prefab needs one child per response item. For example, three items with skill scores 120 and
    /// 80 and one empty open slot give skillfig 200.
    /// </summary>
    private void SetAccrod() { 
        skillfig = 0;
        for (int i = 0; i < pmsg.items.Count; i++)
        {
            // A set lock flag takes the open-slot path; a cleared one takes the locked path in the
            // else branch.
            if (pmsg.items[i].@lock)
            {

                var acco = m_Accord.transform.Find(i.ToString());
                acco.gameObject.SetActive(true);
                // An anqiId of zero marks an open but empty slot. Its collider is disabled so the
                // slot can't be clicked.
                if (pmsg.items[i].anqiId == 0)
                {
                    acco.Find("icon").GetComponent<UIIcon>().IconID = 0;
                    acco.Find("name").GetComponent<UILabel>().text = string.Empty;
                    acco.Find("lv").GetComponent<UILabel>().text = string.Empty;
                    acco.Find("clear").GetComponent<UILabel>().text = string.Empty;
                    acco.Find("lock").GetComponent<UISprite>().gameObject.SetActive(false);
                    acco.Find("Quality").gameObject.SetActive(false);
                    acco.gameObject.GetComponent<Collider>().enabled = false;

                }
                else
                {
                    // The id is used as a key into Anqilist, so the manager must already hold that
                    // weapon.
                    var data = AnQiManager.GetInst().Anqilist[pmsg.items[i].anqiId];
                    acco.Find("Quality").gameObject.SetActive(true);
                    skillfig += data.skillBattleScore;
                    acco.Find("icon").GetComponent<UIIcon>().IconID = data.iconId;
                    acco.Find("name").GetComponent<UILabel>().text = CommonTools.GetColorByQuality(data.quality) + data.anqiName;
                    acco.Find("lv").GetComponent<UILabel>().text = data.dataItem.level.ToString();
                    acco.Find("clear").GetComponent<UILabel>().text = string.Empty;
                    acco.Find("lock").GetComponent<UISprite>().gameObject.SetActive(false);
                    acco.gameObject.GetComponent<Collider>().enabled = true;
                    // id and index are copied into per-iteration locals so each slot's click
                    // lambda keeps its own values rather than the last loop values.
                    var id = pmsg.items[i].anqiId;
                    var index = pmsg.items[i].indexId;
                    // Marks the weapon as worn in the shared manager data before its upgrade state
                    // is refreshed.
                    AnQiManager.GetInst().Anqilist[pmsg.items[i].anqiId].wear = true;
                    AnQiManager.GetInst().RefreshAnqiUpgrade(data);
                    CommonTools.SetQuality(acco.Find("Quality").GetComponent<UISprite>(), AnQiManager.GetInst().Anqilist[id].quality);
                    UIEventListener.Get(acco.gameObject).onClick = (GameObject o) =>
                    {
                            // Opens the tips module for this weapon and passes the slot's index
                            // id.
                            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTips.MODULE_ID, TipsModule.OUTFIT_TIP_BOSS_RUSH, new BrushManTipInfo(data, true, 1, index));
                    };
                }
            }
            else
            {
                var acco = m_Accord.transform.Find(i.ToString());
                acco.gameObject.SetActive(true);
                acco.Find("icon").GetComponent<UIIcon>().IconID = 0;
                acco.Find("name").GetComponent<UILabel>().text = string.Empty;
                acco.Find("lv").GetComponent<UILabel>().text = string.Empty;
                // The localized format string receives the grade from the response item.
                acco.Find("clear").GetComponent<UILabel>().text = string.Format(ManualLangCommon.GetString(95150, false), pmsg.items[i].grade);
                acco.Find("lock").GetComponent<UISprite>().gameObject.SetActive(true);
                acco.Find("Quality").gameObject.SetActive(false);
                acco.gameObject.GetComponent<Collider>().enabled = true;
                gotoid = pmsg.items[i].gotoid;
                // goId is a fresh local for each iteration, so each lambda sends its own slot's go
                // id even though gotoid is overwritten by later slots.
                var goId = gotoid;
               
                UIEventListener.Get(acco.gameObject).onClick = (GameObject o) =>
                {
                    C1021_ProceedGoReqMessage req = new C1021_ProceedGoReqMessage();
                    Notification notification = GameServerHelper.GetInstance().GetMessage(1021);
                    req.goId = goId;
                    notification.SetData(req);
                    GameServerHelper.GetInstance().SendMessage(notification);
                };
            }
        }
        // Written once after the loop so the label shows the sum over all equipped slots.
        m_skillfighting.text = skillfig.ToString();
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

    public void OnClickClose(GameObject pObj)
    {
        SelfClose();
    }
    public void OnClickHelp(GameObject pObj)
    {
        // Sends an empty 839 request. Nothing in this panel handles the reply.
        C0839_AnqiHelpAttrPanelReqMessage req = new C0839_AnqiHelpAttrPanelReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(839);
        notification.SetData(req);
        GameServerHelper.GetInstance().SendMessage(notification);

    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // The prefab must be set before SetContents runs in OnStart, or the grid has no template
        // for its rows.
        m_AdornGrid.SetPrefab(SteinGeneralUtils.EnsureComponent<AnQiAdornDataItem>(this.Module.LoadGameObject("AnQiAdornDataItem")));

    }

    public  override void OnOpenBegin() 
    { 
    
    }

    public override void OnStop(object param = null)
    {
        
    }
}
