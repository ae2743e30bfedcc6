// Stands in for the MSDK platform SDK's WGPlatform: no QQ or WeChat app is on this machine, so those sign-ins answer "not installed"; a guest signs in as this device; shares, groups and web views answer failed.
using System.Collections.Generic;
using UnityEngine;

namespace Msdk
{
    public class WGPlatform
    {
        static WGPlatform sInstance;
        static bool sPCDebug;

        public static WGPlatform Instance { get { return sInstance ?? (sInstance = new WGPlatform()); } }

        public static void SetPCDebug(bool debug) { sPCDebug = debug; }

        LoginRet mRecord = new LoginRet();
        int mPermission;
        readonly List<LocalMessageAndroid> mNotifications = new List<LocalMessageAndroid>();

        public void Init() { }

        public void WGSetPermission(int permission) { mPermission = permission; }

        public bool WGIsPlatformInstalled(ePlatform platform) { return false; }

        /// <summary>Signs in on a platform: QQ and WeChat answer not installed; a guest is this device; None logs in again with the saved record.</summary>
        public void WGLogin(ePlatform platform)
        {
            // The login event fires before WGLogin returns, so a handler subscribed afterwards
            // misses it.
            LoginRet ret;
            switch (platform)
            {
                case ePlatform.ePlatform_QQ:
                    ret = new LoginRet { flag = (int)eFlag.eFlag_QQ_NotInstall, platform = (int)platform, desc = "QQ is not installed" };
                    break;
                case ePlatform.ePlatform_Weixin:
                    ret = new LoginRet { flag = (int)eFlag.eFlag_WX_NotInstall, platform = (int)platform, desc = "WeChat is not installed" };
                    break;
                case ePlatform.ePlatform_Guest:
                    // Only guest sign-ins are saved as the record; the open id is "G_" followed by
                    // Unity's device identifier.
                    ret = new LoginRet { flag = (int)eFlag.eFlag_Succ, platform = (int)platform, open_id = "G_" + SystemInfo.deviceUniqueIdentifier, pf = "guest" };
                    mRecord = ret;
                    break;
                default:
                    // ePlatform_None and any other value replay the saved record, or a locally
                    // invalid one if no guest has signed in since the last logout.
                    ret = WGGetLoginRecord();
                    break;
            }
            MsdkEvent.Instance.Login(ret);
        }

        public void WGQrCodeLogin(ePlatform platform)
        {
            MsdkEvent.Instance.Login(new LoginRet { flag = (int)eFlag.eFlag_WX_LoginFail, platform = (int)platform, desc = "QR code sign-in is not available" });
        }

        /// <summary>The last successful sign-in, or a record flagged locally invalid when there is none.</summary>
        public LoginRet WGGetLoginRecord()
        {
            if (mRecord.flag == (int)eFlag.eFlag_Succ) return mRecord;
            return new LoginRet { flag = (int)eFlag.eFlag_Local_Invalid };
        }

        /// <summary>
        /// Logout resets the record to a fresh LoginRet, whose flag is locally invalid.
        /// </summary>
        public bool WGLogout() { mRecord = new LoginRet(); return true; }

        public bool WGSwitchUser(bool switchToLaunchUser) { return false; }

        public string WGGetChannelId() { return ""; }

        public List<NoticeInfo> WGGetNoticeData(string scene) { return new List<NoticeInfo>(); }

        public void WGOpenUrl(string url) { Application.OpenURL(url); }

        public void WGOpenFullScreenWebViewWithJson(string json) { MsdkEvent.Instance.Webview(new WebviewRet { flag = (int)eFlag.eFlag_Error, msgJsonData = json }); }

        public void WGReportPrajna(string serialNumber) { }

        public bool WGQueryQQMyInfo() { MsdkEvent.Instance.Relation(new RelationRet { flag = (int)eFlag.eFlag_QQ_NotInstall }); return false; }

        public bool WGQueryWXMyInfo() { MsdkEvent.Instance.Relation(new RelationRet { flag = (int)eFlag.eFlag_WX_NotInstall }); return false; }

        /// <summary>
        /// Notifications are only kept in a list; none is ever shown.
        /// </summary>
        public void WGAddLocalNotification(LocalMessageAndroid msg) { mNotifications.Add(msg); }

        public void WGClearLocalNotifications() { mNotifications.Clear(); }

        /// <summary>
        /// Any platform other than QQ is reported as WeChat not installed.
        /// </summary>
        ShareRet NoShare(int platform) { return new ShareRet { flag = (int)(platform == (int)ePlatform.ePlatform_QQ ? eFlag.eFlag_QQ_NotInstall : eFlag.eFlag_WX_NotInstall), platform = platform, desc = "sharing is not available" }; }

        public void WGSendToQQ(eQQScene scene, string title, string desc, string url, string imgUrl, int imgUrlLen) { MsdkEvent.Instance.Share(NoShare((int)ePlatform.ePlatform_QQ)); }
        public void WGSendToQQWithPhoto(eQQScene scene, string imgFilePath) { MsdkEvent.Instance.Share(NoShare((int)ePlatform.ePlatform_QQ)); }
        public bool WGSendToQQGameFriend(int act, string fopenid, string title, string summary, string targetUrl, string imgUrl, string previewText, string gameTag, string extMsdkinfo) { MsdkEvent.Instance.Share(NoShare((int)ePlatform.ePlatform_QQ)); return false; }
        public void WGSendToWeixin(string title, string desc, string mediaTagName, byte[] thumbImgData, int thumbImgDataLen, string messageExt) { MsdkEvent.Instance.Share(NoShare((int)ePlatform.ePlatform_Weixin)); }
        public void WGSendToWeixinWithUrl(eWechatScene scene, string title, string desc, string url, string mediaTagName, byte[] thumbImgData, int thumbImgDataLen, string messageExt) { MsdkEvent.Instance.Share(NoShare((int)ePlatform.ePlatform_Weixin)); }
        public void WGSendToWeixinWithPhotoPath(eWechatScene scene, string mediaTagName, string imgPath, string messageExt, string messageAction) { MsdkEvent.Instance.Share(NoShare((int)ePlatform.ePlatform_Weixin)); }
        public void WGSendToWXGroup(int msgType, int subType, string unionid, string title, string description, string messageExt, string mediaTagName, string imgUrl, string msdkExtInfo) { MsdkEvent.Instance.Share(NoShare((int)ePlatform.ePlatform_Weixin)); }

        static GroupRet NoGroup(ePlatform platform) { return new GroupRet { platform = (int)platform, errorCode = (int)MsdkConst.EWXGroupRetCode.eWXGroupUnknown, desc = "groups are not available" }; }

        public void WGCreateQQGroupV2(GameGuild guild) { MsdkEvent.Instance.CreateGroupV2(NoGroup(ePlatform.ePlatform_QQ)); }
        public void WGQueryQQGroupInfoV2(string groupId) { MsdkEvent.Instance.QueryGroupInfoV2(NoGroup(ePlatform.ePlatform_QQ)); }
        public void WGGetQQGroupCodeV2(GameGuild guild) { MsdkEvent.Instance.GetGroupCodeV2(NoGroup(ePlatform.ePlatform_QQ)); }
        public void WGJoinQQGroupV2(GameGuild guild, string groupId) { MsdkEvent.Instance.JoinGroupV2(NoGroup(ePlatform.ePlatform_QQ)); }
        public void WGUnbindQQGroupV2(GameGuild guild) { MsdkEvent.Instance.UnbindGroupV2(NoGroup(ePlatform.ePlatform_QQ)); }
        public void WGCreateWXGroup(string unionid, string chatRoomName, string chatRoomNickName) { MsdkEvent.Instance.CreateWXGroup(NoGroup(ePlatform.ePlatform_Weixin)); }
        public void WGJoinWXGroup(string unionid, string chatRoomNickName) { MsdkEvent.Instance.JoinWXGroup(NoGroup(ePlatform.ePlatform_Weixin)); }
        public void WGQueryWXGroupInfo(string unionid, string openIdList) { MsdkEvent.Instance.QueryGroup(NoGroup(ePlatform.ePlatform_Weixin)); }
        public bool WGUnbindWeiXinGroup(string unionid) { return false; }
    }
}
