/*
 * Shows one guild boss slot in the temple list. SetContentImpl sets the icon and name, and chooses
 * from the boss state which of the brank and cheat markers are visible. While the item is in its
 * list, it listens to WorshipManger's boss update event. A state change can then update its marker
 * and ask the open WorshipBossTempleUI to recount kills. TemPle names the panel's countdown
 * phases, numbered from 2.
 */
using UnityEngine;

public class WorshipTempleItem : ASUIItemBase
{
    private UIIcon m_Icon;
    /// <summary>
    /// m_beat and m_cheat are public because WorshipBossTempleUI hides parts of them for the last
    /// boss.
    /// </summary>
    public GameObject m_beat;
    public GameObject m_cheat;
    private UILabel m_Name;
    private GameObject m_brank;
    private UIPanel iconPlan;
    private UIPanel cheatPlan;
	
    private ProtoWorship.GuildBossItem item;
    private ProtoWorship.C1591_GuildBossChangeStateNotifyMessage notifyMessage;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Icon":
                m_Icon = widget.widgetGo.GetComponent<UIIcon>();
                iconPlan = widget.widgetGo.transform.parent.GetComponent<UIPanel>();
                break;
            case "cheat":
                m_cheat = widget.widgetGo;
                cheatPlan = widget.widgetGo.transform.parent.GetComponent<UIPanel>();
                break;
            case "di":
                m_beat = widget.widgetGo;
                break;
            case "Name":
                m_Name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "brank":
                m_brank = widget.widgetGo;
                break;
        }
    }


    /// <summary>
    /// 判断boss状态
    /// </summary>
    public override void SetContentImpl(object content)
    {
        item = content as ProtoWorship.GuildBossItem;

        // The cheat panel is kept one depth above the icon panel, so the marker draws over the
        // icon.
        cheatPlan.depth = iconPlan.depth + 1;

        // States other than 0, 1 and 2 leave the markers as the previous content set them.
        switch (item.state)
        {
            case 0:
                m_brank.SetActive(true);
                m_cheat.SetActive(false);
                break;
            case 1:
				// Switching the icon object off and then on makes Unity run its components'
				// OnDisable and OnEnable again.
				m_Icon.gameObject.SetActive(false);
				m_Icon.gameObject.SetActive(true);
                m_brank.SetActive(false);
                m_cheat.SetActive(false);
                break;
            case 2:
                m_Icon.gameObject.SetActive(false);
                m_Icon.gameObject.SetActive(true);
                m_brank.SetActive(false);
                m_cheat.SetActive(true);
                break;
        }
       
        m_Icon.IconID = item.iconId;
        m_Name.text = item.name;
    }
    /// <summary>
    /// boss状态发生变化
    /// </summary>
    private void SetBoss()
    {
        cheatPlan.depth = iconPlan.depth + 1;

        notifyMessage = WorshipManger.GetInst().BossChangeStateNotifyMessage;
        // Every subscribed item receives the event, but only the one whose indexId matches changes
        // its markers. All of them still trigger RefreshKillCount.
        if (notifyMessage.indexId == item.indexId)
        {
            switch (notifyMessage.type)
            {
                case 0:
                    m_Icon.gameObject.SetActive(false);
                    m_brank.SetActive(false);
                    m_cheat.SetActive(false);
                    m_Icon.gameObject.SetActive(true);

                    break;

                case 1:
                    // The state is updated as well as the marker, so RefreshKillCount counts this boss as
                    // killed.
                    item.state = 2;	
                    m_cheat.SetActive(true);
					
                    break;
            }
        }
        WorshipBossTempleUI worshipBossTempleUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineWorshi.MODULE_ID, XBModuleDefine.DefineWorshi.UI_WorshipBoss) as WorshipBossTempleUI;
        worshipBossTempleUI.RefreshKillCount();
    }

    public override void OnAdd()
    {
        base.OnAdd();
        // Subscribing here and unsubscribing in OnRemove ties the handler to the time the item
        // spends in its list.
        WorshipManger.GetInst().OnUpDateWorShipBoss += SetBoss;
    }

    public override void OnRemove()
    {
        base.OnRemove();
        WorshipManger.GetInst().OnUpDateWorShipBoss -= SetBoss;
    }
}

/// <summary>
/// The values run from two = 2 to five = 5. WorshipBossTempleUI moves through two, three and four,
/// and sets five only once it closes.
/// </summary>
public enum TemPle
{
    two = 2,
    three,
    four,
    five
}
