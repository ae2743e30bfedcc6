/*
 * Lists who received a packet. OnStart keeps the parameter, OnPostWidgetAssemble binds widgets and
 * gives the grid its RedSeeitem prefab, and OnOpenBegin runs Init. Init accepts either a
 * RedPacketsHistoryItem, for a packet the player sent, or a C0723 rob response. It fills the title
 * and summary labels to match, loads the receivers into the grid and then shows the player's
 * avatar. RedSeeItem draws one receiver with name, amount, currency icon and avatar.
 */
using System.Collections.Generic;
using UnityEngine;

public class RedEnvalopeInfoPanel : ASteinUIBase
{
    UILabel titleLabel;
    UILabel label001;
    UILabel label002;
    /// <summary>
    /// Given its row prefab as soon as the Grid widget is assembled.
    /// </summary>
    ContainerWidget mGrid;
    GameObject mItem;
    UIScrollView mScroll;

    UIIcon mainIcon;
    /// <summary>
    /// ProtoRedPackets.RedPacketsHistoryItem/ ProtoRedPackets.C0723_RedPacketsRobRespMessage
    /// </summary>
    object mData;
    AvatarComponent iconTexture;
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
        mData = param;
    }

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
                mGrid = widget as ContainerWidget;
                // Loads the row object, ensures it carries RedSeeItem and sets it as the grid's
                // prefab.
                RedSeeItem item = SteinGeneralUtils.EnsureComponent<RedSeeItem>(Module.LoadGameObject("RedSeeitem"));
                mGrid.SetPrefab(item);
                break;
            case "iconSprite":
                mainIcon = widget.GetComponent<UIIcon>();
                // Starts as the player's model icon; SetPlayerHead can replace it with the avatar.
                mainIcon.IconID = RoleCharacter.GetInstance().PlayerModel.Icon;
                break;
            case "Scroll View":
                mScroll = widget.GetComponent<UIScrollView>();
                break;
        }
    }

    public override void OnOpenBegin()
    {
        Init();
    }

    void Init()
    {
        List<ProtoRedPackets.ReceiveItem> receiveItems = null;
        // History item: the title is the player's name followed by a localized suffix, label002
        // shows the condition text and label001 the summary.
        if (mData is ProtoRedPackets.RedPacketsHistoryItem)
        {
            ProtoRedPackets.RedPacketsHistoryItem data = mData as ProtoRedPackets.RedPacketsHistoryItem;
            titleLabel.text = string.Format("{0}{1}", RoleCharacter.GetInstance().RolePlayer.Name, ManualLangCommon.GetString(69004));
            label002.text = data.condContent;
            // The summary arguments are receiveNum, maxNum, receiveMoney and totalMoney, in that
            // order.
            label001.text = string.Format(ManualLangCommon.GetString(1000654),
                data.redPacketsDataItem.receiveNum, data.redPacketsDataItem.maxNum, data.redPacketsDataItem.receiveMoney, data.redPacketsDataItem.totalMoney);
            receiveItems = data.redPacketsDataItem.receiveItems;
        }
        else if (mData is ProtoRedPackets.C0723_RedPacketsRobRespMessage)
        {
            ProtoRedPackets.C0723_RedPacketsRobRespMessage data = mData as ProtoRedPackets.C0723_RedPacketsRobRespMessage;
            receiveItems = data.redPacketsDataItem.receiveItems;
            label001.text = data.info;
            label002.text = string.Format(ManualLangCommon.GetString(1000654),
                data.redPacketsDataItem.receiveNum, data.redPacketsDataItem.maxNum, data.redPacketsDataItem.receiveMoney, data.redPacketsDataItem.totalMoney);
        }
        if (mGrid != null)
        {
            // Old rows are cleared before the new receivers are added, so reopening does not stack
            // them.
            mGrid.container.Clear();
        }
        mGrid.SetContents(receiveItems.ToArray());

        mGrid.container.Reposition();
        SetPlayerHead();
    }

    /// <summary>
    /// Creates the round avatar holder once under the icon's parent and requests the local player's
    /// avatar. Success shows it 80 by 80 above the icon; failure keeps the class icon.
    /// </summary>
    void SetPlayerHead()
    {
        if (null == iconTexture)
        {
            GameObject avatarOj = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
            iconTexture = NGUITools.AddChild(mainIcon.transform.parent.gameObject, avatarOj).GetComponent<AvatarComponent>();
        }
        iconTexture.DateSet(RoleCharacter.GetInstance().RolePlayer.RoleId, (bool isSuccess) =>
        {
            if (isSuccess)
            {
                mainIcon.gameObject.SetActive(false);
                iconTexture.gameObject.SetActive(true);
                iconTexture.SetSize(80, 80).SetDepth(mainIcon.GetComponent<UIWidget>().depth + 1);
            }
            else
            {
                mainIcon.gameObject.SetActive(true);
                iconTexture.gameObject.SetActive(false);
            }
        });
    }

    public void OnBG_Click(GameObject go)
    {
        SelfClose();
    }

    public override void OnStop(object param = null)
    {

    }
}
/// <summary>
/// One receiver row in RedEnvalopeInfoPanel's grid.
/// </summary>
public class RedSeeItem : ASUIItemBase
{

    UILabel m_name;
    UILabel m_num;
    UIIcon m_icon;

    UISprite m_Gold;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "nameLabel":
                m_name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "numLabel":
                m_num = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "roleIcon":
                m_icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Gold":
                m_Gold = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    /// <summary>
    /// Content must be a ReceiveItem. A new avatar holder is added under m_icon on every call.
    /// Success shows it 30 by 30, one depth above the icon; failure hides it and draws the career
    /// head in the icon instead.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        ProtoRedPackets.ReceiveItem item = content as ProtoRedPackets.ReceiveItem;
        m_name.text = item.roleName;
        m_num.text = item.money.ToString();
        m_Gold.spriteName = CommonTools.GetTokenTypeSmallIcon(item.tokenType);

        GameObject avatarOj = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
        AvatarComponent texture = NGUITools.AddChild(m_icon.gameObject, avatarOj).GetComponent<AvatarComponent>();
        texture.DateSet(item.roleId.ToString(), (bool isSuccess) =>
        {
            if (isSuccess)
            {
                texture.gameObject.SetActive(true);
                texture.SetSize(30, 30).SetDepth(m_icon.GetComponent<UIWidget>().depth + 1);
            }
            else
            {
                texture.gameObject.SetActive(false);
                CommonTools.SetCareerHead(m_icon,item.career,item.headIcon);
            }
        });
    }
}
