/*
 * Shows the guild quest panel: the quest icon, name, progress, description and target, the coin
 * reward, the free or paid refresh cost, and accept or turn-in buttons chosen by quest state.
 * OnStart stores the panel response, and OnOpenComplete renders it through showAll. RefreshUI
 * replaces the stored response, plays a particle effect on the EffectObj element and renders
 * again. The click handlers send refresh, accept and deliver requests without redrawing the panel
 * themselves. AcceptTask switches the buttons locally, and OnStop releases the effect proxy.
 */
using Albenor.Commons.Network;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
public class UnionTaskUI : ASteinUIBase
{
    private UISprite quality_frame;
    private UIIcon taskIcon;
    private UISprite costIcon;
    private UISprite turnBtnBg;
    private UILabel taskName;
    private UILabel taskDes;
    private UILabel finishCondition;
    private UILabel freeChance;
    private UILabel taskNum;
    private UILabel costNum;
    private ContainerWidget rewardGrid;
    private UIButton acceptBtn;
    private UIButton turnBtn;
    private BoxCollider mTurnBtnBoxcollider;
    private GameObject effectObj;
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
    /// <summary>
    /// Replaced by OnStart and RefreshUI through an "as" cast, so a parameter of another type
    /// leaves it null and showAll then fails on it.
    /// </summary>
    private ProtoGuild.C1713_GuildQuestPanelRespMessage notify = new ProtoGuild.C1713_GuildQuestPanelRespMessage();
    private GameObject mCoinReward;
    private GameObject mExpReward;
    private UILabel mCoinNum;
    private UILabel mExpNum;
    private UIGrid mRewardItemGird;
    private ProtoCommon.TokenTypeValueItem mRewardItemsList;
    /// <summary>
    /// Created lazily on the first RefreshUI and terminated and cleared in OnStop, so each session
    /// starts without one.
    /// </summary>
    private ParticleEffectProxy effectProxy;
    private List<ProtoCommon.TokenTypeValueItem> tokens = new List<ProtoCommon.TokenTypeValueItem>();
    public override void OnStart(object param = null)
    {
        this.notify = (param as ProtoGuild.C1713_GuildQuestPanelRespMessage);
    }
    public override void OnOpenBegin()
    {
    }
    public override void OnStop(object param = null)
    {
        if (this.effectProxy != null)
        {
            this.effectProxy.Terminate();
            this.effectProxy = null;
        }
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        this.showAll();
    }
    public void RefreshUI(object param)
    {
        // The proxy wraps effectObj, which is bound only when the element named "EffectObj" is
        // assembled.
        if (this.effectProxy == null)
        {
            this.effectProxy = new ParticleEffectProxy(this.effectObj);
        }
        // The effect starts before the new data is stored and rendered; its id is passed as a
        // string.
        this.effectProxy.Play(23263.ToString(), false);
        this.notify = (param as ProtoGuild.C1713_GuildQuestPanelRespMessage);
        this.showAll();
    }
    /// <summary>
    /// Puts the buttons into the same state showAll uses for quest state 3: accept hidden, and
    /// turn-in shown but greyed, disabled and with its collider off. The parameter is not read.
    /// </summary>
    public void AcceptTask(object param)
    {
        NGUITools.SetActive(this.acceptBtn.gameObject, false);
        NGUITools.SetActive(this.turnBtn.gameObject, true);
        ColorUtils.GraySprite(this.turnBtnBg, true);
        // Both the button component and its collider are switched off, along with the greyed
        // background.
        this.turnBtn.enabled = false;
        this.mTurnBtnBoxcollider.enabled = false;
    }
    private void showAll()
    {
        this.taskIcon.IconID = this.notify.questItem.questBaseItem.questIconId;
        // The quest name is prefixed with CommonTools.White before being shown.
        string str = CommonTools.White;
        this.taskName.text = str + this.notify.questItem.questBaseItem.questName;
        // Progress uses a localized format with two arguments, the done count and the maximum,
        // e.g. 2 and 10.
        this.taskNum.text = string.Format(ManualLangCommon.GetString(700015), this.notify.curDoneNum, this.notify.maxDoneNum);
        this.taskDes.text = this.notify.questItem.questBaseItem.canAcceptDesc;
        this.finishCondition.text = this.notify.questItem.questBaseItem.targetDesc;
        // tokens is only cleared here; the reward display reads straight from the quest's reward
        // list.
        this.tokens.Clear();
        // Only the first reward token is shown, as the coin amount; any further tokens are not
        // displayed, and an empty list hides the coin element.
        if (this.notify.questItem.questBaseItem.rewardItemList.tokens.Count > 0)
        {
            this.mCoinReward.SetActive(true);
            this.mCoinNum.text = this.notify.questItem.questBaseItem.rewardItemList.tokens[0].num.ToString();
        }
        else
        {
            this.mCoinReward.SetActive(false);
        }
        // The experience element is hidden on every render, so mExpNum is never filled here.
        this.mExpReward.SetActive(false);
        // Re-lays out the reward grid after the coin element may have been shown or hidden.
        this.mRewardItemGird.Reposition();
        // With free refreshes left, e.g. 2, the free-count text replaces the cost icon; at 0 the
        // cost icon shows the pay token's type and its amount.
        if (this.notify.refreshFreeTimes > 0)
        {
            NGUITools.SetActive(this.freeChance.gameObject, true);
            NGUITools.SetActive(this.costIcon.gameObject, false);
            this.freeChance.text = string.Format(ManualLangCommon.GetString(700016), this.notify.refreshFreeTimes);
        }
        else
        {
            NGUITools.SetActive(this.freeChance.gameObject, false);
            NGUITools.SetActive(this.costIcon.gameObject, true);
            CommonTools.SetTokenTypeSmallIcon(this.costIcon, this.notify.refreshPayItem.type);
            this.costNum.text = this.notify.refreshPayItem.num.ToString();
        }
        // State 2 shows only accept, state 3 shows turn-in greyed and unclickable, and state 1
        // shows turn-in active. Any other state leaves the buttons as they were.
        if (this.notify.questItem.state == 2)
        {
            NGUITools.SetActive(this.acceptBtn.gameObject, true);
            NGUITools.SetActive(this.turnBtn.gameObject, false);
        }
        else if (this.notify.questItem.state == 3)
        {
            NGUITools.SetActive(this.acceptBtn.gameObject, false);
            NGUITools.SetActive(this.turnBtn.gameObject, true);
            ColorUtils.GraySprite(this.turnBtnBg, true);
            this.turnBtn.enabled = false;
            this.mTurnBtnBoxcollider.enabled = false;
        }
        else if (this.notify.questItem.state == 1)
        {
            NGUITools.SetActive(this.acceptBtn.gameObject, false);
            NGUITools.SetActive(this.turnBtn.gameObject, true);
            ColorUtils.GraySprite(this.turnBtnBg, false);
            this.turnBtn.enabled = true;
            this.mTurnBtnBoxcollider.enabled = true;
        }
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are bound by type and then by game-object name; unlisted names are ignored.
        SteinUIWidgetType type = widget.data.type;
        switch (type)
        {
            case SteinUIWidgetType.SteinUIWidgetType_ContainerWidget:
                this.rewardGrid = (widget as ContainerWidget);
                break;
            case SteinUIWidgetType.SteinUIWidgetType_Label:
                {
                    SUILableWidget sUILableWidget = (SUILableWidget)widget;
                    string name = widget.widgetGo.name;
                    if (name != null)
                    {
                        if (name == "taskName")
                        {
                            this.taskName = sUILableWidget.lable;
                        }
                        else if (name == "taskDes")
                        {
                            this.taskDes = sUILableWidget.lable;
                        }
                        else if (name == "finishCondition")
                        {
                            this.finishCondition = sUILableWidget.lable;
                        }
                        else if (name == "freeChance")
                        {
                            this.freeChance = sUILableWidget.lable;
                        }
                        else if (name == "taskNum")
                        {
                            this.taskNum = sUILableWidget.lable;
                        }
                        else if (name == "costNum")
                        {
                            this.costNum = sUILableWidget.lable;
                        }
                    }
                    break;
                }
            case SteinUIWidgetType.SteinUIWidgetType_EventProxy:
                {
                    SUISpriteWidget sUISpriteWidget = (SUISpriteWidget)widget;
                    string name2 = widget.widgetGo.name;
                    switch (name2)
                    {
                        case "quality_frame":
                            this.quality_frame = sUISpriteWidget.sprite;
                            break;
                        case "taskIcon":
                            // The task icon is read as a UIIcon component on the game object
                            // rather than taken from the sprite wrapper.
                            this.taskIcon = widget.widgetGo.GetComponent<UIIcon>();
                            break;
                        case "costIcon":
                            this.costIcon = sUISpriteWidget.sprite;
                            break;
                    }
                    break;
                }
            // C# runs default only when no case matches, wherever it appears, so the type test
            // limits this block to plain elements and ButtonWidget still reaches its own case.
            default:
                if (type == SteinUIWidgetType.SteinUIWidgetType_Element)
                {
                    string name3 = widget.widgetGo.name;
                    switch (name3)
                    {
                        case "EffectObj":
                            this.effectObj = widget.widgetGo;
                            break;
                        case "RewardCoin":
                            this.mCoinReward = widget.widgetGo;
                            // The reward elements start hidden until showAll decides whether to
                            // show them.
                            this.mCoinReward.SetActive(false);
                            break;
                        case "RewardExp":
                            this.mExpReward = widget.widgetGo;
                            this.mExpReward.SetActive(false);
                            break;
                        case "Coinnum":
                            this.mCoinNum = widget.widgetGo.GetComponent<UILabel>();
                            break;
                        case "Expnum":
                            this.mExpNum = widget.widgetGo.GetComponent<UILabel>();
                            break;
                        case "RewardItemGird":
                            this.mRewardItemGird = widget.widgetGo.GetComponent<UIGrid>();
                            break;
                    }
                }
                break;
            case SteinUIWidgetType.SteinUIWidgetType_ButtonWidget:
                {
                    SUIButtonWidget sUIButtonWidget = (SUIButtonWidget)widget;
                    string name4 = widget.widgetGo.name;
                    if (name4 != null)
                    {
                        if (name4 == "acceptBtn")
                        {
                            this.acceptBtn = sUIButtonWidget.button;
                        }
                        else if (name4 == "turnBtn")
                        {
                            this.turnBtn = sUIButtonWidget.button;
                            this.mTurnBtnBoxcollider = sUIButtonWidget.button.gameObject.GetComponent<BoxCollider>();
                            // The greyed sprite is the child named "Background" under the turn-in
                            // button; if that child is missing, Find returns null and GetComponent
                            // throws.
                            this.turnBtnBg = this.turnBtn.transform.Find("Background").GetComponent<UISprite>();
                        }
                    }
                    break;
                }
        }
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Gives the reward grid MoneyTemplate rows, which relies on the container widget having
        // been bound in OnPostWidgetAssemble.
        this.rewardGrid.SetPrefab(SteinGeneralUtils.EnsureComponent<MoneyTemplate>(base.LoadGameObject("MoneyTemplate")));
    }
    public void OnCloseClick()
    {
        this.SelfClose(null);
    }
    /// <summary>
    /// Sends an empty refresh request, message 1714; this method leaves the panel unchanged.
    /// </summary>
    public void OnRefreshClick()
    {
        ProtoGuild.C1714_GuildQuestRefreshReqMessage c1714_GuildQuestRefreshReqMessage = new ProtoGuild.C1714_GuildQuestRefreshReqMessage();
        Notification message = GameServerHelper.GetInstance().GetMessage(1714);
        message.SetData<ProtoGuild.C1714_GuildQuestRefreshReqMessage>(c1714_GuildQuestRefreshReqMessage);
        GameServerHelper.GetInstance().SendMessage(message);
    }
    /// <summary>
    /// Sends an accept request for the current quest id and leaves the buttons unchanged;
    /// AcceptTask is what switches them.
    /// </summary>
    public void OnAcceptClick()
    {
        ProtoQuest.C0432_AcceptRoleQuestReqMessage c0432_AcceptRoleQuestReqMessage = new ProtoQuest.C0432_AcceptRoleQuestReqMessage();
        c0432_AcceptRoleQuestReqMessage.questId = this.notify.questItem.questId;
        Notification message = GameServerHelper.GetInstance().GetMessage(432);
        message.SetData<ProtoQuest.C0432_AcceptRoleQuestReqMessage>(c0432_AcceptRoleQuestReqMessage);
        GameServerHelper.GetInstance().SendMessage(message);
    }
    /// <summary>
    /// Hands delivery of the current quest to the player's quest manager with its id and type,
    /// passing false and 0 as the last two arguments.
    /// </summary>
    public void OnTurnClick()
    {
        RoleCharacter.GetInstance().RolePlayer.questManager.SendDeliverQuest(this.notify.questItem.questId, this.notify.questItem.questBaseItem.type, false, 0);
    }
}
