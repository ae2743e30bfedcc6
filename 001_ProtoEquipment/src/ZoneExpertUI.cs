/*
 * Shows a charm ranking. OnStart takes the rank response passed in and clones the hidden row
 * template into the grid once per entry. It also fills three podium slots from the first three
 * entries. All widget references are cached by OnPostWidgetAssemble, so OnStart relies on assembly
 * having run first. Clicking a row or a podium slot stores the chosen entry with
 * PlayerOperationInfo and calls module DefineRoleHead with 22. OnStart hides other UI through
 * CommonTools.ShowOrHideUI(false) and OnStop turns it back on, so the two must stay paired.
 */
using UnityEngine;

public class ZoneExpertUI : ASteinUIBase
{
    private ProtoFriend.C1198_FriendZoneCharmRankRespMessage ServerData;
    private UIGrid grid;
    private GameObject item;
    private UILabel contentLabel;

    private UIIcon m_One;

    private UIIcon m_Two;

    private UIIcon m_There;

    private UILabel m_Times;

    private UILabel m_OneName;

    private UILabel m_TwoName;

    private UILabel m_TherName;

    private UILabel pRank;

    private GameObject m_Tips;

    /// <summary>
    /// SetIcon creates these avatar objects the first time it needs them and keeps them here, so a
    /// later call reuses them instead of adding another copy under the same podium slot.
    /// </summary>
    private AvatarComponent roleIconOne;
    private AvatarComponent roleIconTwo;
    private AvatarComponent roleIconThere;

    #region UIDefine
    public override string DefaultLayer
    {
        get { return "main"; }
    }
    public override string Displayer
    {
        get { return "Main"; }
    }
    #endregion

    /// <summary>
    /// param must be the charm rank response; the cast yields null for any other type.
    /// </summary>
    public override void OnStart(object param = null)
    {
        CommonTools.ShowOrHideUI(false);
        // The tips panel starts hidden on every open; only the OpenTips button shows it.
        m_Tips.SetActive(false);
        ServerData = param as ProtoFriend.C1198_FriendZoneCharmRankRespMessage;
        for (int i = 0; i < ServerData.items.Count; i++)
        {
            GameObject go = NGUITools.AddChild(grid.gameObject, item.gameObject);
            go.SetActive(true);
            ZoneCharmRankItem fri = go.AddComponent<ZoneCharmRankItem>();
            fri.AutoAssembleUI(false);
            fri.SetContent(ServerData.items[i]);
            UIEventListener.Get(go).onClick = OnRank_item_Click;

            // The first three entries also drive the podium: index 0 goes to the Top1 slot, 1 to
            // Top2 and 2 to Top3. With fewer than three entries the remaining slots are left as
            // they were.
            if (i == 0)
            {
                m_OneName.text = ServerData.items[i].roleName;
                // The handler goes on the icon's parent, whose name OnRank_Click parses to pick
                // the entry.
                UIEventListener.Get(m_One.transform.parent.gameObject).onClick = OnRank_Click;
                SetIcon(roleIconOne, m_One, i);
            }
            if (i == 1)
            {
                m_TwoName.text = ServerData.items[i].roleName;
                UIEventListener.Get(m_Two.transform.parent.gameObject).onClick = OnRank_Click;
                SetIcon(roleIconTwo, m_Two, i);
            }
            if (i == 2)
            {
                m_TherName.text = ServerData.items[i].roleName;
                UIEventListener.Get(m_There.transform.parent.gameObject).onClick = OnRank_Click;
                SetIcon(roleIconThere, m_There, i);
            }
           
        }

        // Asks the grid to lay out the new rows on its next update.
        grid.repositionNow = true;
        contentLabel.text = ServerData.desc;
        m_Times.text = ManualLangCommon.GetString(866, true) + ServerData.date;

        if (pRank != null)
        {
            // A positive myIndex is the player's own place and is formatted into the string; zero
            // or a negative value shows a separate text instead.
            if (ServerData.myIndex > 0)
            {
                pRank.text = string.Format(ManualLangCommon.GetString(66106, false), ServerData.myIndex);
            }
            else
            {
                pRank.text = ManualLangCommon.GetString(53013, false);
            }
        }

    }


    /// <summary>
    /// Sets the career head icon for entry i, then tries to overlay a player avatar loaded by role
    /// id. roleIcon arrives by value, so when a new HeadContainer_circle is created, the matching
    /// field is found by comparing mHead with the three podium icons and then updated. Without that
    /// step, every call would add another avatar.
    /// </summary>
    public void SetIcon(AvatarComponent roleIcon, UIIcon mHead, int i)
    {
        CommonTools.SetCareerHead(mHead, ServerData.items[i].career, ServerData.items[i].headIcon);
        if (roleIcon == null)
        {
            GameObject head = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
            GameObject go = NGUITools.AddChild(mHead.transform.parent.gameObject, head);
            roleIcon = go.GetComponent<AvatarComponent>();
            if (mHead == m_One) roleIconOne = roleIcon;
            else if (mHead == m_Two) roleIconTwo = roleIcon;
            else if (mHead == m_There) roleIconThere = roleIcon;
        }
        if (roleIcon != null)
        {
            // Cancels any callback still pending from an earlier DateSet on this avatar before
            // starting a new one.
            roleIcon.BreakCallBack();
        }

        roleIcon.DateSet(ServerData.items[i].roleId.ToString(), (bool isSuccess) =>
        {
            // On success the plain icon is cleared (IconID 0) and the avatar is sized 120×120 one
            // depth above the icon's widget, so it draws on top. On failure the avatar hides and
            // the career icon stays visible.
            if (isSuccess)
            {
                roleIcon.gameObject.SetActive(true);
                mHead.IconID = 0;
                roleIcon.SetSize(120, 120).SetDepth(mHead.GetComponent<UIWidget>().depth + 1);
            }
            else
            {
                roleIcon.gameObject.SetActive(false);
                mHead.gameObject.SetActive(true);
            }
        });
    }
    /// <summary>
    /// Picks the entry from the clicked object's name: everything from the fourth character on is
    /// parsed as a number, so a name like "Abc2" gives 2 and index 1. Any number other than 1 to 3
    /// leaves index at 0, the first entry.
    /// </summary>
    private void OnRank_Click(GameObject go)
    {
        int index=0;
        switch (int.Parse(go.name.Substring(3)))
        {
            case 1:
               index=0;
                break;
            case 2:
                index = 1;
                break;
            case 3:
                index = 2;
                break;
            default:
               
                break;
            
        }

        if (ServerData.items[index] == null)
        {
            return;
        }
        PlayerOperationInfo.GetInstance().SetInfo(ServerData.items[index], Vector3.zero, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 22, true);
    }

    /// <summary>
    /// Does the same store-and-open step as the click handlers for a given entry, returning early
    /// when the entry is null.
    /// </summary>
    private void Orset(ProtoFriend.FriendZoneCharmRankItem data)
    {
        if (data == null)
        {
            return;
        }
        PlayerOperationInfo.GetInstance().SetInfo(data, Vector3.zero, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 22, true);
    }

    /// <summary>
    /// Each row carries its entry in ZoneCharmRankItem.Data, which OnStart sets through SetContent.
    /// </summary>
    private void OnRank_item_Click(GameObject go)
    {
        ZoneCharmRankItem item = go.GetComponent<ZoneCharmRankItem>();
        ProtoFriend.FriendZoneCharmRankItem data = item.Data;
        if (data == null)
        {
            return;
        }
        PlayerOperationInfo.GetInstance().SetInfo(item.Data, Vector3.zero, null);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 22, true);
    }

    public override void OnStop(object param = null)
    {
        // The grid's children go to TransformEx.DestroyChildrenNotVisible before the other UI is
        // shown again.
        TransformEx.DestroyChildrenNotVisible(grid.transform);
        CommonTools.ShowOrHideUI(true);
    }

    #region Anim
    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.CENTER; }
    }
    public override void OnOpenBegin()
    {        
    }
    #endregion

    /// <summary>
    /// Matches widgets by GameObject name and ignores names not listed; the base class handles each
    /// widget first.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "item":
                item = widget.widgetGo;
                break;
            case "Grid":
                grid = widget.widgetGo.GetComponent<UIGrid>();
                break;
            case "contentLabel":
                contentLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Ranking":
                pRank = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Time":
                m_Times = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Top1Name":
                m_OneName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Top2Name":
                m_TwoName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Top3Name":
                m_TherName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Tips":
                m_Tips = widget.widgetGo;
                break;

            case "Top1":
                m_One =widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Top2":
                m_Two = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Top3":
                m_There = widget.widgetGo.GetComponent<UIIcon>();
                break;
            // The tips buttons only toggle m_Tips, which OnStart hides again each time it runs.
            case "OpenTips":
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject go)
                {
                    m_Tips.SetActive(true);
                };
                break;
            case "CloseTips":
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject go)
                {
                    m_Tips.SetActive(false);
                };
                break;
        }
    }

    public void OnClose()
    {
        base.SelfClose();
    }
}
