/*
 * Shows one guild row from a ProtoGuild.GuildListItem and sends alliance requests for that guild.
 * OnPostWidgetAssemble binds the labels, sprite and buttons by the widget GameObject's name, and
 * SetContentImpl then needs those bindings when it fills the texts and chooses which of the
 * aligned label, join button and view button are visible. OnJoinClick and OnViewClick each send a
 * server request that carries the row's guild id. A click on the "Btn" widget re-lays out the
 * parent container and may close the union main UI.
 */
using Albenor.Commons.Network;
using UnityEngine;

public class UnionAllianceTemplate : ASUIItemBase
{
    private UILabel unionLeader;
    private UILabel rankLabel;

    private UILabel unionName;

    private UILabel unionLevel;

    private UILabel memberNum;

    public UIButton joinBtn;

    private UIButton viewBtn;

    private UISprite btnSprite;

    private UILabel btnLabel;

    private UILabel conditionLabel;

    private UILabel allianceLabel;

    private UILabel m_Aligned;

    private UISprite unionCamp;

    public GameObject btn;

    /// <summary>
    /// Starts as an empty GuildListItem and is replaced on every SetContentImpl call. The click
    /// handlers read its id.
    /// </summary>
    private ProtoGuild.GuildListItem unionItem = new ProtoGuild.GuildListItem();

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched by GameObject name, and names not listed are ignored. Some names
        // differ from their fields: the "condition" widget feeds allianceLabel and "fighting"
        // feeds conditionLabel.
        switch (widget.widgetGo.name)
        {
            case "rankLabel":
                rankLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Aligned":
                m_Aligned = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "unionName":
                unionName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "unionLevel":
                unionLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "memberNum":
                memberNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "unionLeader":
                unionLeader = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "condition":
                allianceLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "UnionCamp":
                unionCamp = widget.widgetGo.GetComponent<UISprite>();
                // The camp sprite is hidden here. SetContentImpl later sets its spriteName, but
                // nothing in this class activates it again.
                unionCamp.gameObject.SetActive(false);
                break;
            case "Btn":
                btn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnSwitch;
                break;
            case "JoinButton":
                joinBtn = widget.widgetGo.GetComponent<UIButton>();
                // JoinButton must have children named "Background" and "Label". If one is missing,
                // Find returns null and the GetComponent call on it throws.
                btnSprite = joinBtn.transform.Find("Background").GetComponent<UISprite>();
                btnLabel = joinBtn.transform.Find("Label").GetComponent<UILabel>();
                break;
            case "ViewButton":
                viewBtn = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "fighting":

                conditionLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }
        _itemData = content;
        // content must be a ProtoGuild.GuildListItem. _itemData keeps the untyped object.
        unionItem = content as ProtoGuild.GuildListItem;
        rankLabel.text = unionItem.index.ToString();
        unionCamp.spriteName =CommonTools.GetCampIcon(unionItem.campId);
        unionLeader.text = unionItem.presidentName;
        unionName.text = unionItem.name;
        unionLevel.text = string.Format(ManualLangCommon.GetString(24401), unionItem.level);
        // Shows current over maximum members, e.g. curPeople 12 and maxPeople 30 give "12/30".
        memberNum.text = unionItem.curPeople + "/" + unionItem.maxPeople;
        // Resets the toggle so a row refilled with new data starts unchecked.
        btn.GetComponent<UIToggle>().value = false;
        conditionLabel.text =unionItem.power.ToString();
        // Visibility is settled in two passes: first by whether alliancename is empty, then the
        // own-guild and ally checks below override it. Example: for an ally with an empty
        // alliancename, the first pass shows joinBtn and the second hides it again.
        if (!unionItem.alliancename.Equals(string.Empty))
        {
            allianceLabel.text = unionItem.alliancename;
            m_Aligned.gameObject.SetActive(true);
            joinBtn.gameObject.SetActive(false);
        }
        else
        {
            allianceLabel.text = ManualLangCommon.GetString(283);
            m_Aligned.gameObject.SetActive(false);
            joinBtn.gameObject.SetActive(true);
        }

        // viewBtn is shown again on every fill because the own-guild branch hides it. Without
        // this, a refilled row would keep it hidden.
        viewBtn.gameObject.SetActive(true);
        // For the player's own guild, the aligned label uses string 60226 and all three controls
        // lose their buttons. In the final else, only the text changes and visibility stays as the
        // first pass left it.
        if (unionItem.id == RoleCharacter.GetInstance().RolePlayer.getRoleGuild)
        {
            m_Aligned.text = ManualLangCommon.GetString(60226);
            m_Aligned.gameObject.SetActive(true);
            joinBtn.gameObject.SetActive(false);
            viewBtn.gameObject.SetActive(false);

        }else if (unionItem.isally)
        {
            m_Aligned.text = ManualLangCommon.GetString(60225);
            m_Aligned.gameObject.SetActive(true);
            joinBtn.gameObject.SetActive(false);
        }
        else
        {
            m_Aligned.text = ManualLangCommon.GetString(60214);
        }
    }

    
    public void OnJoinClick()
    {
        ProtoGuild.C1733_GuildAllyApplyReqMessage message = new ProtoGuild.C1733_GuildAllyApplyReqMessage();
        message.guildId = unionItem.id;
        // Same send pattern as OnViewClick: fetch the notification for message 1733, attach the
        // request, send. No response is handled here.
        Notification GameServerRequest = GameServerHelper.GetInstance().GetMessage(1733);
        GameServerRequest.SetData(message);
        GameServerHelper.GetInstance().SendMessage(GameServerRequest);
    }


    public void OnViewClick()
    {
        ProtoGuild.C1738_GuildContactReqMessage message = new ProtoGuild.C1738_GuildContactReqMessage();
        message.guildId = unionItem.id;
        Notification GameServerRequest = GameServerHelper.GetInstance().GetMessage(1738);
        GameServerRequest.SetData(message);
        GameServerHelper.GetInstance().SendMessage(GameServerRequest);
    }

    public void OnSwitch(GameObject pObj)
    {
        // The row's parent must carry an SUIFactoryContainer. Reposition re-lays out the list
        // around this row.
        transform.parent.GetComponent<SUIFactoryContainer>().Reposition();
        // When called with null, the method only repositions and skips closing the guide.
        if (pObj != null)
        {
            CloseGuide();
        }
    }

    private void CloseGuide()
    {
        // The union main UI is closed only if it is open, and guide 1011 is removed only in that
        // same case.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_MAIN);
            PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(1011);
        }
    }
}
