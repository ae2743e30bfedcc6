/*
 * Shows the result of grabbing a red packet. OnStart keeps the RedRewardVo, OnPostWidgetAssemble
 * binds widgets by GameObject name, ManualAssembleUI gives the grid its row prefab, and
 * OnOpenBegin runs Init. Init fills either the player-packet layout or the system layout from the
 * C0723 rob response, then starts a countdown that Update advances each frame. After TIME seconds,
 * or at once on a background click, the panel closes itself and invokes CloseHandler. RedAwardItem
 * renders one receiver row in that grid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RedEnvalopeAwardPanel : ASteinUIBase
{
    /// <summary>
    /// Seconds the panel stays open before Update closes it, compared against the Time.deltaTime
    /// total kept in timeLag.
    /// </summary>
    public const int TIME = 5;
    /// <summary>
    /// Invoked after the panel closes, whether by the timer or by a background click; it may be
    /// null.
    /// </summary>
    public Action CloseHandler;

    UILabel titleLabel;
    UILabel label001;
    UILabel label002;
    UILabel numLabel;
    UILabel systemLabel;
    WrapContainerWidget mGrid;
    UILabel system_NumLabel;
    UILabel system_ContentLabel;
    GameObject role_tip_Label;
    GameObject system_tip_Label;

    GameObject mItem;
    RedRewardVo mData;
    GameObject roleObj;
    GameObject systenObj;
    /// <summary>
    /// isTime turns on at the end of Init and off when the timer fires; timeLag holds the seconds
    /// elapsed since then.
    /// </summary>
    bool isTime = false;
    float timeLag = 0f;
    UIIcon iconSprite;
    AvatarComponent avatarIcon;
    UISprite m_MoeyType;
    UISprite m_SyStmMoeyType;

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

    public override void OnStart(object param = null)
    {
        mData = param as RedRewardVo;
    }

    /// <summary>
    /// Routes each assembled widget into a field by its GameObject name; names not listed here are
    /// ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "bg":
                UIEventListener.Get(widget.widgetGo).onClick = OnBG_Click;
                break;
            case "titleLabel":
                titleLabel = widget.GetComponent<UILabel>();
                break;
            case "Label2":
                label002 = widget.GetComponent<UILabel>();
                break;
            case "Label1":
                label001 = widget.GetComponent<UILabel>();
                break;
            case "Grid":
                mGrid = widget as WrapContainerWidget;
                break;
            case "iconSprite":
                iconSprite = widget.GetComponent<UIIcon>();
                break;
            case "numLabel":
                numLabel = widget.GetComponent<UILabel>();
                break;
            case "Role":
                roleObj = widget.widgetGo;
                break;
            case "system":
                systenObj = widget.widgetGo;
                break;
            case "system_numLabel":
                system_NumLabel = widget.GetComponent<UILabel>();
                // The currency icon for the system layout is a child named Sprite under the system
                // amount label, so it is found here rather than bound as its own widget.
                m_SyStmMoeyType =  system_NumLabel.transform.Find("Sprite").GetComponent<UISprite>();
                break;
            case "system_contentLabel":
                system_ContentLabel = widget.GetComponent<UILabel>();
                break;
            case "role_tip_Label":
                role_tip_Label = widget.widgetGo;
                break;
            case "system_tip_Label":
                system_tip_Label = widget.widgetGo;
                break;
            case "MoneyType":
                m_MoeyType = widget.GetComponent<UISprite>();
                break;
        }
    }

    /// <summary>
    /// Relies on mGrid having been bound from the Grid widget. It loads the RedAwardItem object,
    /// makes sure it carries the RedAwardItem component, and uses it as the grid's row prefab.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        RedAwardItem item = SteinGeneralUtils.EnsureComponent<RedAwardItem>(Module.LoadGameObject("RedAwardItem"));
        mGrid.SetPrefab(item);
    }

    public override void OnOpenBegin()
    {
        Init();
    }

    /// <summary>
    /// Example: at 60 frames per second deltaTime is about 0.0167, so timeLag reaches 5 after
    /// roughly 300 frames; the panel is closed before CloseHandler runs.
    /// </summary>
    protected virtual void Update()
    {
        if (isTime)
        {
            timeLag += Time.deltaTime;
            if (timeLag >= TIME)
            {
                timeLag = 0;
                isTime = false;
                SelfClose();
                TimeCallBack();
            }
        }
    }

    void TimeCallBack()
    {
        if (CloseHandler != null)
        {
            CloseHandler();
        }
    }

    void Init()
    {
        // Only a C0723 rob response fills the panel; for any other ServerData the widgets keep
        // their earlier content, but the countdown below still starts.
        if (mData.ServerData is ProtoRedPackets.C0723_RedPacketsRobRespMessage)
        {
            ProtoRedPackets.C0723_RedPacketsRobRespMessage data =
                mData.ServerData as ProtoRedPackets.C0723_RedPacketsRobRespMessage;

            m_MoeyType.spriteName = CommonTools.GetTokenTypeSmallIcon(data.tokenType);
            // Player packet: shows the receivers list, the sender name as the title, the condition
            // text and the received/total summary.
            if (mData.RedType == EnumRedEnvalopeType.Role)
            {
                roleObj.SetActive(true);
                systenObj.SetActive(false);
                List<ProtoRedPackets.ReceiveItem> items = data.redPacketsDataItem.receiveItems;
                // Sort runs before CreateItems so the local player's row is first in the grid.
                Sort(items);
                CreateItems(items);
                titleLabel.text = mData.RoleName;
                label002.text = data.condContent;
                // The format arguments are receiveNum, maxNum, receiveMoney and totalMoney, in
                // that order.
                label001.text = string.Format(ManualLangCommon.GetString(815)
                    , data.redPacketsDataItem.receiveNum, data.redPacketsDataItem.maxNum, data.redPacketsDataItem.receiveMoney, data.redPacketsDataItem.totalMoney);
                // A money value above zero shows the amount grabbed; zero or less shows the tip
                // label instead.
                if (System.Convert.ToInt32(data.money) > 0)
                {
                    numLabel.gameObject.SetActive(true);
                    role_tip_Label.SetActive(false);
                    numLabel.text = data.money.ToString();
                }
                else
                {
                    numLabel.gameObject.SetActive(false);
                    role_tip_Label.SetActive(true);
                }
                CommonTools.SetCareerHead(iconSprite ,data.career , data.headIcon);
                iconSprite.gameObject.SetActive(true);
                // The round avatar holder is created once, under the class icon's parent, and is
                // reused on later opens.
                if (avatarIcon == null)
                {
                    GameObject avatarOj = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
                    avatarIcon = NGUITools.AddChild(iconSprite.transform.parent.gameObject, avatarOj).GetComponent<AvatarComponent>();
                }
                if (null != avatarIcon)
                {
                    avatarIcon.BreakCallBack();
                }
                // Requests the avatar for the packet owner's role id. On success the avatar, 78 by
                // 78, replaces the class icon one depth above it; otherwise the class icon stays
                // visible.
                avatarIcon.DateSet(data.roleId.ToString(), (bool isSuccess) =>
                {
                    if (isSuccess)
                    {
                        iconSprite.gameObject.SetActive(false);
                        avatarIcon.gameObject.SetActive(true);
                        avatarIcon.SetSize(78, 78).SetDepth(iconSprite.GetComponent<UIWidget>().depth + 1);
                    }
                    else
                    {
                        iconSprite.gameObject.SetActive(true);
                        avatarIcon.gameObject.SetActive(false);
                    }
                });
            }
            else if (mData.RedType == 0)
            {
                systenObj.SetActive(true);
                roleObj.SetActive(false);
                system_ContentLabel.text = data.condContent;
                if (System.Convert.ToInt32(data.money) > 0)
                {
                    system_tip_Label.SetActive(false);
                    system_NumLabel.gameObject.SetActive(true);
                    system_NumLabel.text = data.money.ToString();
                    m_SyStmMoeyType.spriteName = CommonTools.GetTokenTypeSmallIcon(data.tokenType);
                }
                else
                {
                    system_tip_Label.SetActive(true);
                    system_NumLabel.gameObject.SetActive(false);
                }
            }
        }
        isTime = true;
    }

    /// <summary>
    /// Pushes the receivers into the wrap grid as an array and repositions its container.
    /// </summary>
    private void CreateItems(List<ProtoRedPackets.ReceiveItem> receiveItems) {
        this.mGrid.SetContents(receiveItems.ToArray());
        mGrid.container.Reposition();
    }

    /// <summary>
    /// Moves the local player's entry to index 0 by swapping it with the first element, in place on
    /// the list from the server message. Only the first match is moved, and the others keep their
    /// order except for that swap. Example: [A, B, Me, C] becomes [Me, B, A, C]; with no match the
    /// list is unchanged.
    /// </summary>
    void Sort(List<ProtoRedPackets.ReceiveItem> receiveItems)
    {
        int roleId = System.Convert.ToInt32(RoleCharacter.GetInstance().RolePlayer.RoleId);
        for (int i = 0; i < receiveItems.Count; i++)
        {
            if (receiveItems[i].roleId == roleId)
            {
                ProtoRedPackets.ReceiveItem temp = receiveItems[0];
                receiveItems[0] = receiveItems[i];
                receiveItems[i] = temp;
                break;
            }
        }
    }

    /// <summary>
    /// Closes early on a background click; timeLag is reset so a later open does not inherit the
    /// elapsed time.
    /// </summary>
    public void OnBG_Click(GameObject go)
    {
        timeLag = 0f;
        SelfClose();
        TimeCallBack();
    }

    /// <summary>
    /// Empties the grid container so rows do not carry over into the next open.
    /// </summary>
    public override void OnStop(object param = null)
    {
        mGrid.container.Clear();
    }
}

/// <summary>
/// One receiver row showing role name, amount and currency icon, with widgets bound by name.
/// </summary>
public class RedAwardItem : ASUIItemBase
{
    UILabel mName;
    UILabel mNum;
    UISprite m_Money;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "nameLabel":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "numLabel":
                mNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MoneyType":
                m_Money = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    /// <summary>
    /// Expects a ReceiveItem as content.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        ProtoRedPackets.ReceiveItem item = content as ProtoRedPackets.ReceiveItem;
        mName.text = item.roleName;
        mNum.text = item.money.ToString();
        m_Money.spriteName = CommonTools.GetTokenTypeSmallIcon(item.tokenType);
    }
}
