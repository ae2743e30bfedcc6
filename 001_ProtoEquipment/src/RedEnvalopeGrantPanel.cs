/*
 * Full-screen panel for granting one packet. OnStart keeps the RedPacketsItem,
 * OnPostWidgetAssemble binds widgets and hooks the popup list, and OnOpenBegin runs Init. Init
 * fills the title, amount, condition text and the target choices that selectType allows. OnChange
 * copies the chosen entry's data into curGrantTarget, which OnSendBtn_Click sends with the
 * packet's indexId, and OnStop invokes CloseHandler.
 */
using System;


using System.Collections.Generic;
using UnityEngine;

public class RedEnvalopeGrantPanel : ASteinUIBase
{
    public Action CloseHandler;
    UILabel titleLabel;
    UILabel moneyLabel;
    UILabel contentLabel;
    UIPopupList popupList;

    ProtoRedPackets.RedPacketsItem mData;
    /// <summary>
    /// Updated only by OnChange; it is the target that OnSendBtn_Click sends.
    /// </summary>
    EnumGrantTarget curGrantTarget;
    GameObject icon;
    AvatarComponent playerTexture;
    UISprite m_MoneyType;

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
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
    /// Uses m_MoneyType, so the MoneyType widget must already be bound when this runs.
    /// </summary>
    public override void OnStart(object param = null)
    {
        mData = param as ProtoRedPackets.RedPacketsItem;
        m_MoneyType.spriteName = CommonTools.GetTokenTypeSmallIcon(mData.tokenType);
    }

    public override void OnOpenBegin()
    {
        Init();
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
                moneyLabel = widget.GetComponent<UILabel>();
                break;
            case "Label1":
                contentLabel = widget.GetComponent<UILabel>();
                break;
            case "MoneyType":
                m_MoneyType = widget.GetComponent<UISprite>();
                break;
            case "Control - Colored Popup List":
                popupList = widget.GetComponent<UIPopupList>();
                // OnChange is registered once, here, when the popup widget is assembled.
                EventDelegate.Add(popupList.onChange, OnChange);
                break;
            case "iconSprite":
                icon = widget.widgetGo;
                // The class icon starts as the player's model icon; SetPlayerHead may later cover
                // it with the avatar.
                widget.GetComponent<UIIcon>().IconID = RoleCharacter.GetInstance().PlayerModel.Icon;
                break;
        }
    }

    /// <summary>
    /// Clears the popup and rebuilds it, so reopening does not stack old entries.
    /// </summary>
    void Init()
    {
        titleLabel.text = ManualLangCommon.GetString(1000650);
        moneyLabel.text = string.Format(ManualLangCommon.GetString(1000651),mData.totalMoney);
        contentLabel.text = mData.condContent;
        popupList.Clear();
        // selectType maps to targets: 1 is world only, 0 is guild only, -1 is guild and world with
        // guild preselected, 2 is team, and 3 is the current map, labelled with the scene name.
        // Any other value leaves the list empty.
        if (mData.selectType == 1)
        {
            popupList.AddItem(ManualLangCommon.GetString(1000652), EnumGrantTarget.World);
            popupList.value = ManualLangCommon.GetString(1000652);
        }
        else if(mData.selectType == 0)
        {
            popupList.AddItem(ManualLangCommon.GetString(1000653), EnumGrantTarget.Guild);
            popupList.value = ManualLangCommon.GetString(1000653);
        }
        else if (mData.selectType == -1)
        {
            popupList.AddItem(ManualLangCommon.GetString(1000653), EnumGrantTarget.Guild);
            popupList.AddItem(ManualLangCommon.GetString(1000652), EnumGrantTarget.World);
            popupList.value = ManualLangCommon.GetString(1000653);
        } 
        else if (mData.selectType == 2) {
            popupList.AddItem(ManualLangCommon.GetString(63017), EnumGrantTarget.Team);
            popupList.value = ManualLangCommon.GetString(63017);
        }
        else if (mData.selectType == 3)
        {
            popupList.AddItem(SteinSceneManager.GetInstance().CurSceneName, EnumGrantTarget.Map);
            popupList.value = SteinSceneManager.GetInstance().CurSceneName;
        }
        SetPlayerHead();
    }

    /// <summary>
    /// The avatar holder is created once under the icon's parent. The request uses the local
    /// player's role id, and the result is drawn 86 by 86, one depth above the icon.
    /// </summary>
    void SetPlayerHead()
    {
        if (null == playerTexture)
        {
            GameObject avatarOj = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
            playerTexture = NGUITools.AddChild(icon.transform.parent.gameObject, avatarOj).GetComponent<AvatarComponent>();
        }
        playerTexture.DateSet(RoleCharacter.GetInstance().RolePlayer.RoleId, (bool isSuccess) =>
        {
            if (isSuccess)
            {
                icon.gameObject.SetActive(false);
                playerTexture.gameObject.SetActive(true);
                playerTexture.SetSize(86, 86).SetDepth(icon.GetComponent<UIWidget>().depth + 1);
            }
            else
            {
                icon.gameObject.SetActive(true);
                playerTexture.gameObject.SetActive(true);
                playerTexture.SetSize(86, 86).SetDepth(icon.GetComponent<UIWidget>().depth + 1);
            }
        });
    }

    /// <summary>
    /// Entries are added with an EnumGrantTarget as their data; null data leaves the previous
    /// target in place.
    /// </summary>
    void OnChange()
    {
        if (popupList.data != null)
        {
            curGrantTarget = (EnumGrantTarget)popupList.data;
        }
    }


    public override void OnStop(object param = null)
    {
        if (CloseHandler != null)
        {
            CloseHandler();
        }
    }

    /// <summary>
    /// Sends the packet's indexId with the target selected in the popup.
    /// </summary>
    public void OnSendBtn_Click()
    {
        RedEnvalopeServersRequest.SendRedRequest(mData.indexId, curGrantTarget);
    }

    public void OnBG_Click(GameObject go)
    {
        SelfClose();
    }
}
