/*
 * Shows one SDK platform friend who can be invited: a cleaned and shortened nickname, the platform
 * VIP badge, an invite button grayed when inviting is not allowed, and an avatar loaded from the
 * friend's picture URL. The avatar is a child object created once per row and reused, and its load
 * callback swaps it in for the plain icon on success. Confirming the invite alert sends a WeChat
 * invite request or asks for QQ role info, depending on the current platform.
 */
using System;
using UnityEngine;
using System.Text.RegularExpressions;
/// <summary>
/// SDK注入好友中列表的单元面板
/// </summary>
public class SDKFriendNewItem : ASUIItemBase
{
    public ProtoCommon.InviteNewFriendItem mSDKFriendItem;
    private UIIcon mIcon;
    private UILabel mName;
    private UISprite mSDKIcon;
    private GameObject mInvite;
    private AvatarComponent roleIcon;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "MsdkIcon":
                mSDKIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Invite":
                mInvite = widget.widgetGo;
                // Attached once at assembly, so it reads whichever mSDKFriendItem the row holds at
                // click time.
                UIEventListener.Get(widget.widgetGo).onClick = OnClickInvite;
                break;
            case "Center":
                widget.widgetGo.SetActive(false);
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mSDKFriendItem = content as ProtoCommon.InviteNewFriendItem;
        // Runs of characters in the listed surrogate-pair ranges and in U+2600 to U+2B55 are
        // removed, and the result is written back into the item itself.
        mSDKFriendItem.nickName = Regex.Replace(mSDKFriendItem.nickName, @"(\ud83c[\udf00-\udfff]|\ud83e[\udd00-\uddff]|\ud83d[\udc00-\ude4f\ude80-\udeff]|[\u2600-\u2B55])+", string.Empty);
        // Length counts UTF-16 code units. A 9-unit name "ABCDEFGHI" shows as "ABCDEFG...", while
        // names of 7 units or fewer are shown whole.
        if (mSDKFriendItem.nickName.Length > 7)
        {
            mName.text = mSDKFriendItem.nickName.Substring(0, 7) + "...";
        }
        else 
        {
            mName.text = mSDKFriendItem.nickName;
        }
        mSDKIcon.spriteName = CommonTools.GetSDKUserVipType(mSDKFriendItem.vipType);
        // Only on WeChat with vipType 10 does the badge take taps, which show a text alert.
        // Otherwise its collider is created if absent and disabled, so a reused row does not keep
        // it active.
        if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin && mSDKFriendItem.vipType == 10)
        {
            BoxCollider tCollider = SteinGeneralUtils.EnsureComponent<BoxCollider>(mSDKIcon.gameObject);
            tCollider.enabled = true;
            mSDKIcon.autoResizeBoxCollider = true;
            UIEventListener.Get(mSDKIcon.gameObject).onClick = (go) =>
            {
                AlertHelper.Text(ManualLangCommon.GetString(1001060), 3);
            };
        }
        else 
        {
            BoxCollider tCollider = SteinGeneralUtils.EnsureComponent<BoxCollider>(mSDKIcon.gameObject);
            tCollider.enabled = false;
        }
        ColorUtils.GraySprite(mInvite.GetComponent<UISprite>(), !mSDKFriendItem.canInvite);

        mIcon.gameObject.SetActive(true);
        if (roleIcon == null)
        {
            // Built once per row under the icon's parent; later contents reuse the same avatar
            // object.
            GameObject tPrefab = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
            GameObject tChild = NGUITools.AddChild(mIcon.transform.parent.gameObject, tPrefab);
            roleIcon = tChild.GetComponent<AvatarComponent>();
        }

        // BreakCallBack runs on the existing avatar before the new request. The picture URL is
        // then registered under sopenId, the same key that DateSet receives next.
        if (roleIcon != null)
        {
            roleIcon.BreakCallBack();
        }

        AvatarService.SetRoleToUrlDic(mSDKFriendItem.sopenId, CommonTools.GetSDKPicURL(mSDKFriendItem.figureurl));
        roleIcon.DateSet(mSDKFriendItem.sopenId, (bool isSuccess) =>
        {
            if(isSuccess)
            {
                roleIcon.gameObject.SetActive(true);
                mIcon.gameObject.SetActive(false);
                // On success the avatar takes the plain icon's sprite size and sits one depth
                // above it; on failure the plain icon stays visible.
                roleIcon.SetSize(mIcon.GetComponent<UISprite>().width, mIcon.GetComponent<UISprite>().height).
                        SetDepth(mIcon.GetComponent<UIWidget>().depth + 1);
            }
            else
            {
                roleIcon.gameObject.SetActive(false);
                mIcon.gameObject.SetActive(true);
            }
        });
    }

    private static Color s_pFontGrayColor = new Color(0xd0 / 255f, 0xc9 / 255f, 0xab / 255f);
    private void OnClickInvite(GameObject pObj) 
    {
        Debug.LogWarning("OnClickCall " + mSDKFriendItem.sopenId);
        // A friend who cannot be invited gets no alert, even though the grayed button still
        // receives the click.
        if (!mSDKFriendItem.canInvite)
        {
            return;
        }
        AlertHelper.openAlert(ManualLangCommon.GetString(191002), 
                              ManualLangCommon.GetString(SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin ? 9061 : 9062), 
                              ManualLangCommon.GetString(12501), (object param) => 
        {
            if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin)
            {
                ProtoFriend.C1192_FriendInviteNewFriendReqMessage tMessage = new ProtoFriend.C1192_FriendInviteNewFriendReqMessage();
                tMessage.accessToken = ClientUserData.CurUser.accessToken;
                tMessage.inviteeId = mSDKFriendItem.sopenId;
                // The market and model ids come from the open SDKFriendUI's stored message, so
                // that panel must be open when the alert is confirmed.
                tMessage.marketId = (SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SDK_FRIEND) as SDKFriendUI).m_pSDKFriendNewMsg.marketId;
                tMessage.wxModelId = (SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_SDK_FRIEND) as SDKFriendUI).m_pSDKFriendNewMsg.wxModelId;
                Albenor.Commons.Network.Notification tNotif = GameServerHelper.GetInstance().GetMessage(1192);
                tNotif.SetData(tMessage);
                GameServerHelper.GetInstance().SendMessage(tNotif);
            }
            else if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ)
            {
                // Platforms other than WeChat and QQ do nothing on confirm.
                GameMainSocialManager.GetInstance().RequestMsdkRoleInfo(4, 0, 0, mSDKFriendItem.sopenId);
            }
        },
        ManualLangCommon.GetString(12502));
    }


    public override void OnRemove()
    {
        base.OnRemove();
        if (roleIcon != null)
        {
            // Clears the avatar texture on removal; the avatar object itself is not destroyed
            // here.
            roleIcon.SetTexture(null);
        }
    }


   
}
