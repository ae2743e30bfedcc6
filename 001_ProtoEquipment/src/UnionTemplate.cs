/*
 * Renders one row of the guild list and handles its buttons. OnPostWidgetAssemble binds the
 * labels, the join button with its background sprite and caption, the view button and a toggle
 * element by name. SetContentImpl fills them from a GuildListItem, which the click handlers use
 * for the guild id. Joining and viewing send server requests for that id. Both of them, and
 * clicking the row toggle, close the player guide module when it is open.
 */
using System;
using UnityEngine;
using Albenor.Commons.Network;
public class UnionTemplate : ASUIItemBase
{
    private UILabel unionLeader;
    private UILabel rankLabel;
    private UILabel unionName;
    private UILabel unionLevel;
    private UILabel memberNum;
    public UIButton joinBtn;
    private UIButton viewBtn;
    /// <summary>
    /// Starts as an empty item so the click handlers have an object before any content is set; the
    /// "as" cast in SetContentImpl replaces it.
    /// </summary>
    private ProtoGuild.GuildListItem unionItem = new ProtoGuild.GuildListItem();
    private UISprite btnSprite;
    private UILabel btnLabel;
    private UILabel conditionLabel;
    private UILabel allianceLabel;
    private UISprite unionCamp;
    public GameObject btn;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        string name = widget.widgetGo.name;
        switch (name)
        {
            case "rankLabel":
                this.rankLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "unionName":
                this.unionName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "unionLevel":
                this.unionLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "memberNum":
                this.memberNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "unionLeader":
                this.unionLeader = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "alliance":
                this.allianceLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "UnionCamp":
                this.unionCamp = widget.widgetGo.GetComponent<UISprite>();
                // Hidden at assembly; SetContentImpl later updates its sprite name without
                // changing its visibility.
                this.unionCamp.gameObject.SetActive(false);
                break;
            case "Btn":
                this.btn = widget.widgetGo;
                // Clicking the row toggle repositions the parent container through OnSwitch.
                UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnSwitch);
                break;
            case "JoinButton":
                this.joinBtn = widget.widgetGo.GetComponent<UIButton>();
                this.btnSprite = this.joinBtn.transform.Find("Background").GetComponent<UISprite>();
                this.btnLabel = this.joinBtn.transform.Find("Label").GetComponent<UILabel>();
                break;
            case "ViewButton":
                this.viewBtn = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "condition":
                this.conditionLabel = widget.widgetGo.GetComponent<UILabel>();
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
        this._itemData = content;
        this.unionItem = (content as ProtoGuild.GuildListItem);
        this.rankLabel.text = this.unionItem.index.ToString();
        // The type picks the join button state: 0 and 2 enable it with different localized
        // captions, and 1 disables and greys it. Any other value keeps the state a reused row had
        // before.
        switch (this.unionItem.type)
        {
            case 0:
                this.joinBtn.enabled = true;
                ColorUtils.GraySprite(this.btnSprite, false);
                this.btnLabel.text = ManualLangCommon.GetString(429);
                break;
            case 1:
                this.joinBtn.enabled = false;
                ColorUtils.GraySprite(this.btnSprite, true);
                this.btnLabel.text = ManualLangCommon.GetString(360007);
                break;
            case 2:
                this.joinBtn.enabled = true;
                ColorUtils.GraySprite(this.btnSprite, false);
                this.btnLabel.text = ManualLangCommon.GetString(700);
                break;
        }
        this.unionCamp.spriteName = CommonTools.GetCampIcon(this.unionItem.campId);
        this.unionLeader.text = this.unionItem.presidentName;
        this.unionName.text = this.unionItem.name;
        this.unionLevel.text = string.Format(ManualLangCommon.GetString(24401), this.unionItem.level);
        this.memberNum.text = this.unionItem.curPeople.ToString() + "/" + this.unionItem.maxPeople;
        // Unchecks the row toggle so a reused row does not keep an earlier toggle state.
        this.btn.GetComponent<UIToggle>().value = false;
        this.conditionLabel.text = this.unionItem.condStr;
        // An empty alliance name shows a localized placeholder instead.
        if (!this.unionItem.alliancename.Equals(string.Empty))
        {
            this.allianceLabel.text = this.unionItem.alliancename;
        }
        else
        {
            this.allianceLabel.text = ManualLangCommon.GetString(283);
        }
    }
    public void OnJoinClick()
    {
        ProtoGuild.C1706_GuildJoinReqMessage c1706_GuildJoinReqMessage = new ProtoGuild.C1706_GuildJoinReqMessage();
        c1706_GuildJoinReqMessage.guildId = this.unionItem.id;
        Notification message = GameServerHelper.GetInstance().GetMessage(1706);
        message.SetData<ProtoGuild.C1706_GuildJoinReqMessage>(c1706_GuildJoinReqMessage);
        GameServerHelper.GetInstance().SendMessage(message);
        // Records the requested guild id in UnionInfoManager right after the request is sent.
        UnionInfoManager.GetInstance().SetAddGuildId(this.unionItem.id);
        // Unlike CloseGuide, this closes the guide module without removing guide entry 1011.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0, null);
        }
    }
    public void OnViewClick()
    {
        ProtoGuild.C1723_GuildDetailReqMessage c1723_GuildDetailReqMessage = new ProtoGuild.C1723_GuildDetailReqMessage();
        c1723_GuildDetailReqMessage.id = this.unionItem.id;
        Notification message = GameServerHelper.GetInstance().GetMessage(1723);
        message.SetData<ProtoGuild.C1723_GuildDetailReqMessage>(c1723_GuildDetailReqMessage);
        GameServerHelper.GetInstance().SendMessage(message);
        // CloseGuide also removes guide entry 1011 from PlayerGuideManager when the guide module
        // is open.
        this.CloseGuide();
    }
    public void OnSwitch(GameObject pObj)
    {
        // Expects the parent to carry an SUIFactoryContainer, held here through an
        // SUIItemContainer variable, and repositions it after the toggle changes.
        SUIItemContainer container = this.transform.parent.GetComponent<SUIFactoryContainer>();
        container.Reposition();
        // A null argument only repositions; a click, which passes its game object, also closes the
        // guide.
        if (pObj != null)
        {
            this.CloseGuide();
        }
    }
    /// <summary>
    /// Checks first, so CloseUI and RemovePlayerGuideByIndex run only while the guide module is
    /// open.
    /// </summary>
    private void CloseGuide()
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0, null);
            PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(1011);
        }
    }
}
