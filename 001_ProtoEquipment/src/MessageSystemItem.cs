/*
 * Renders one entry of the message list and sends the player's answer to it. OnPostWidgetAssemble
 * caches the child widgets by GameObject name. SetContentImpl then fills them from a
 * MessageSystemDataBase. A mail entry shows only the mail content and a time text. Any other entry
 * shows the sender's head, name, level, camp, career and battle score, plus the team target and
 * size when it is a team invite. Agree and refuse both send a 1009 reply request and slide the row
 * off to the right; when the tween ends the item raises item event 0, which the owning list uses
 * to drop the entry.
 */
using UnityEngine;
using Albenor.Commons.Network;

/// <summary>
/// Data for one entry. type holds a SystemMessageType value; roleItem is read for every non-mail
/// entry, bubbleTeamItem only for team invites (type 3).
/// </summary>
public class MessageSystemDataBase
{
    public int type;
    public int key; // 用来保存历史消息用的
    public bool IsMailMessage;
    public ProtoBubble.BubbleTeamItem bubbleTeamItem;
    public ProtoBubble.BubbleRoleItem roleItem;
    
}

public class MessageSystemItem : ASUIItemBase
{
    private UILabel mNameLabel;
    private UILabel mLevelLabel;
    private UILabel mCombatLabel;
    private UILabel mTypeLabel;
    private UILabel mTeamInfoNumLabel;
    private UISprite mCamp;
    private UISprite mCareerSprite;
    private UIIcon mRoleHeadIcon;
    private GameObject mCombatRoot;
    private GameObject mTeamRoot;

    //传递来的数据..
    public MessageSystemDataBase MessageData;

    /// <summary>
    /// Copied out of MessageData in SetContentImpl so the main UI's bulk actions can read them.
    /// They are set only for non-mail entries, and mTeamId only for team invites; otherwise they
    /// keep their previous values (zero on a fresh item).
    /// </summary>
    public int mRoleId;
    public int mType;
    public int mTeamId; 

    private GameObject mMailContent;
    private GameObject mOtherContent;
    private UILabel mTimelabel;

    /// <summary>
    /// Round avatar, created on first use under the head icon's parent and reused by later
    /// SetContentImpl calls.
    /// </summary>
    private AvatarComponent headComponent;


    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "ItemTypeLabel":
                mTypeLabel = (widget as SUILableWidget).lable;
                break;
            case "LevelLabel":
                mLevelLabel = (widget as SUILableWidget).lable;
                break;
            case "CombatNumLabel":
                mCombatLabel = (widget as SUILableWidget).lable;
                break;
            case "NameLabel":
                mNameLabel = (widget as SUILableWidget).lable;
                break;
            case "TeamInfoNumLabel":
                mTeamInfoNumLabel = (widget as SUILableWidget).lable;
                break;
            case "RoleHeadIconSprite":
                mRoleHeadIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "CareeSprite":
                mCareerSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "Camp":
                mCamp = (widget as SUISpriteWidget).sprite;
                break;
            case "CombatRoot":
                mCombatRoot = widget.widgetGo;
                break;
            case "TeamRoot":
                mTeamRoot = widget.widgetGo;
                break;
            case "MailContent":
                mMailContent = widget.widgetGo;
                // Both content roots start hidden; SetContentImpl turns on exactly one of them.
                mMailContent.SetActive(false);
                break;
            case "OtherContent":
                mOtherContent = widget.widgetGo;
                mOtherContent.SetActive(false);
                break;
            case "TimeLabel":
                mTimelabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "WatchBtn":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickWatchBtn;
                break;
        }
    }

    /// <summary>
    /// Opens the mail panel, starts this row's slide-out and closes the message main UI.
    /// </summary>
    private void OnClickWatchBtn(GameObject go)
    {
        MailSystemModule.ShowMailPanel();
        SlipOutAnim();

        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMessageSystem.MODULE_ID, (int)MessageSystemModule.UIIndex.MessageSystemMainUI);
    }



    public override void SetContentImpl(object content)
    {
        // A null content leaves the widgets showing whatever they held before.
        if (content == null)
            return;

        MessageData = content as MessageSystemDataBase;

        if (!MessageData.IsMailMessage)
        {
            mRoleId = MessageData.roleItem.roleId;
            mType = MessageData.type;

            if (headComponent == null)
            {
                // The prefab is loaded from Resources only when the avatar does not exist yet.
                GameObject headPrefab = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
                headComponent = NGUITools.AddChild(mRoleHeadIcon.transform.parent.gameObject, headPrefab).GetComponent<AvatarComponent>();
            }
            // Clears the previous avatar texture and shows the career head at full alpha, so an
            // old picture never shows while the new one loads.
            headComponent.uiTexture.mainTexture = null;
            mRoleHeadIcon.GetComponent<UIWidget>().alpha = 1f;
            CommonTools.SetCareerHead(mRoleHeadIcon, MessageData.roleItem.roleCareer, MessageData.roleItem.headIcon);
            // The avatar is requested by role id. On success the career head fades to 0.1 alpha,
            // and the avatar is sized 88x88, drawn one depth above the icon and placed at its
            // position, so it covers the fallback. On failure the career head stays as it is.
            headComponent.DateSet(MessageData.roleItem.roleId.ToString(), delegate(bool isSuccess)
            {
                if (isSuccess)
                {
                    mRoleHeadIcon.GetComponent<UIWidget>().alpha = 0.1f;
                    headComponent.SetSize(88, 88).SetDepth(mRoleHeadIcon.GetComponent<UIWidget>().depth + 1);
                    headComponent.transform.localPosition = mRoleHeadIcon.transform.localPosition;
                }
            });

            mNameLabel.text = MessageData.roleItem.roleName;
            mLevelLabel.text = MessageData.roleItem.roleLevel.ToString();
            mTypeLabel.text = MessageSystemManager.GetInstance().GetTypeText(MessageData.type, MessageData.roleItem);
            mCamp.spriteName = CommonTools.GetCampIcon(MessageData.roleItem.roleCampId); 
            CommonTools.SetCareerIcon(mCareerSprite,MessageData.roleItem.roleCareer);
            mCombatLabel.text = MessageData.roleItem.roleBattleScore.ToString();

            //邀请组队还要更新队伍信息..
            if (mType == (int)MessageSystemManager.SystemMessageType.BubbleTeamInvite)
            {
                mTeamId = MessageData.bubbleTeamItem.teamId;
                NGUITools.SetActive(mTeamRoot, true);
                // Example: target name X, curNum 2 and maxNum 5 give "[ X ]  (2/5)".
                mTeamInfoNumLabel.text = "[ " + TeamBaseManager.GetInstance().getTeamTargetNameByIndex(MessageData.bubbleTeamItem.targetIndex) + " ]" + "  (" +
                     MessageData.bubbleTeamItem.curNum + "/" + MessageData.bubbleTeamItem.maxNum + ")";
            }
            else
            {
                NGUITools.SetActive(mTeamRoot, false);
            }
            mOtherContent.SetActive(true);
            mMailContent.SetActive(false);

        }
        else
        {
            // A mail entry fills only the time label; the role labels and the mRoleId, mType and
            // mTeamId fields are left untouched.
            mTimelabel.text = ManualLangCommon.GetString(470007); //邮件信息暂存保留
            mMailContent.SetActive(true);
            mOtherContent.SetActive(false);
        }
    }

    /// <summary>
    /// The reply is sent first; the row is removed only after the slide-out tween finishes.
    /// </summary>
    public void ClickAgree()
    {
        SendOPMessage(true);
        SlipOutAnim();
    }
    public void ClickRefuse()
    {
        SendOPMessage(false);
        SlipOutAnim();
    }

    public void ClickHeadIcon()
    { 
    }

    /// <summary>
    /// Builds the C1009 reply. roleIds carries the team id as a string for team invites, and the
    /// sender's role id for every other type.
    /// </summary>
    private void SendOPMessage(bool ageree)
    {
        ProtoBubble.C1009_BubbleReplyReqMessage BubbleReplyReq = new ProtoBubble.C1009_BubbleReplyReqMessage();
        Notification msg = GameServerHelper.GetInstance().GetMessage(1009);

        //邀请组队的  要发队伍信息过去..
        if (MessageData.type == (int)MessageSystemManager.SystemMessageType.BubbleTeamInvite)
        {
            BubbleReplyReq.roleIds = MessageData.bubbleTeamItem.teamId.ToString();
        }
        else
        {
            BubbleReplyReq.roleIds = MessageData.roleItem.roleId.ToString();
        }
        BubbleReplyReq.type = MessageData.type;
        BubbleReplyReq.agree = ageree;

        msg.SetData<ProtoBubble.C1009_BubbleReplyReqMessage>(BubbleReplyReq);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void SlipOutAnim()
    {
        // Tweens x to 1000 over 0.5 s, keeping the current y and setting z to 0.
        TweenPosition tempTween = TweenPosition.Begin(gameObject, 0.5f, new Vector3(1000, transform.localPosition.y, 0));
        tempTween.method = UITweener.Method.EaseOut;
        // When the tween finishes, item event 0 reaches MessageSystemMainUI.container_OnItemEvent,
        // which removes the data and the row.
        EventDelegate.Add(tempTween.onFinished, TweenFinish);
    }
    private void TweenFinish()
    {
        InvokeItemEvent(0);
    }
}
