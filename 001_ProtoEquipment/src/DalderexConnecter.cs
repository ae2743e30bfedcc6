using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using LitJson;

public class DalderexConnecter : SDKConnecterBase
{
    public SteinBoolDele OnRequestPermissoinInvoke;

    private List<SDKShopGoodsInfo> mSDKShopGoods = new List<SDKShopGoodsInfo> ();
    private string mChannelID = "";
    private string sDeviceID = "";
    private string mEmulatorName = "";
    private string mLastSharePicType = "";
    private float mLastKeyPressTime = -1;
    private string mCurSplashPicURL = "";
    private string mSplashDataStr = "";
    public override void CallSDKInit()
    {
        ServerInfoHelper.CHANNEL_ID = 4510;
        SDKConnecterRoot.sPlatformEnv = ServerInfoHelper.GetInstance().PublishSetting.Index == 1 ? "msdk" : "msdktest";
        

        PDSDK.Instance.OnInitFailInvoke += OnInitFailInvoke;
        PDSDK.Instance.OnInitSucessInvoke += OnInitSucessInvoke;
        PDSDK.Instance.OnLangueChangeSuccessInvoke += OnLangueChangeSuccessInvoke;
        PDSDK.Instance.OnLangueChangeFailedInvoke += OnLangueChangeFailedInvoke;
        PDSDK.Instance.OnLoginSuccessInvoke += OnLoginSuccessInvoke;
        PDSDK.Instance.OnLoginCancelInvoke += OnLoginCancelInvoke;
        PDSDK.Instance.OnLoginFailedInvoke += OnLoginFailedInvoke;
        PDSDK.Instance.OnLogoutSuccessInvoke += OnLogoutSuccessInvoke;
        PDSDK.Instance.OnLogoutFailedInvoke += OnLogoutFailedInvoke;
        PDSDK.Instance.OnLogoutCancelInvoke += OnLogoutCancelInvoke;
        PDSDK.Instance.OnSwitchUserSuccessInvoke += OnSwitchUserSuccessInvoke;
        PDSDK.Instance.OnSwitchUserFailInvoke += OnSwitchUserFailInvoke;
        PDSDK.Instance.OnPayCancelInvoke += OnPayCancelInvoke;
        PDSDK.Instance.OnPayFailedInvoke += OnPayFailedInvoke;
        PDSDK.Instance.OnPaySuccessInvoke += OnPaySuccessInvoke;
        PDSDK.Instance.OnShareCancelInvoke += OnShareCancelInvoke;
        PDSDK.Instance.OnShareFailedInvoke += OnShareFailedInvoke;
        PDSDK.Instance.OnShareSucessInvoke += OnShareSucessInvoke;
        PDSDK.Instance.OnRequestPermissionSuccessInvoke += OnRequestPermissionSuccessInvoke;
        PDSDK.Instance.OnRequestPermissionFailInvoke += OnRequestPermissionFailInvoke;
        PDSDK.Instance.OnGetProductsListSuccessInvoke += OnGetProductsListSuccessInvoke;
        PDSDK.Instance.OnGetProductsListFailInvoke += OnGetProductsListFailInvoke;
        PDSDK.Instance.OnExitSucessInvoke += OnExitSucessInvoke;
        PDSDK.Instance.OnExitFailInvoke += OnExitFailInvoke;
        PDSDK.Instance.OnQRLoginSuccessInvoke += OnQRLoginSuccessInvoke;
        PDSDK.Instance.OnQRLoginFailedInvoke += OnQRLoginFailedInvoke;
        PDSDK.Instance.OnQRLoginCancelInvoke += OnQRLoginCancelInvoke;
        PDSDK.Instance.OnGuestBindSuccessInvoke += OnGuestBindSuccessInvoke;
        PDSDK.Instance.OnGuestBindFailInvoke += OnGuestBindFailInvoke;
        PDSDK.Instance.OnGuestBindCancelInvoke += OnGuestBindCancleInvoke;
        PDSDK.Instance.OnCallWebViewSuccessInvoke += OnCallWebViewSuccessInvoke;
        PDSDK.Instance.OnCallWebViewFailedInvoke += OnCallWebViewFailedInvoke;
        PDSDK.Instance.OnCallWebViewCancelInvoke += OnCallWebViewCancelInvoke;

        OnInitSucessInvoke("");

    }

    void OnInitFailInvoke(string pStr)
    {
        InvokeSDKInitResult (false);
    }

    void OnInitSucessInvoke(string pStr)
    {
		Debug.Log ("OnInitSucessInvoke " + pStr);
        InvokeSDKInitResult(true);

        string[] callGameEventParam = { "10", "1", "" };
        CallSDKGameEvent(callGameEventParam);

        //语言文档与jason
        Albenor.Commons.Configuration pConfig = Albenor.Commons.Configuration.GetGlobalConfiguration();
        if (SDKConnecterRoot.sIsSea)
        {
            SDKConnecterRoot.sIsSeaViVersion = SteinResourceManager.GetInstance().IsViVersion;
            if (SDKConnecterRoot.sIsSeaViVersion)
            {
                GameLangDataForm.sCurLanguage = pConfig.GetString("GameLanguage", "vi");
            }
            else
            {
                GameLangDataForm.sCurLanguage = pConfig.GetString("GameLanguage", PDSDK.Instance.getSysLangue().ToLower());
                if (GameLangDataForm.sCurLanguage.Equals("zh-hant"))
                {
                    GameLangDataForm.sCurLanguage = "en";
                }
            }
            GameLangDataForm.sTranslateEanble = true;
        }
        else if (SDKConnecterRoot.sIsTW)
        {
            GameLangDataForm.sCurLanguage = pConfig.GetString("GameLanguage", "zh-hant");
            GameLangDataForm.sTranslateEanble = false;
        }
		GameLangDataForm.sCurLanguageIndex = -1;

		GameLangDataForm.sCurLanguageIndex = new List<string>(GameLangDataForm.sLanguagesIndex).IndexOf (GameLangDataForm.sCurLanguage);

        if (GameLangDataForm.sCurLanguageIndex < 0)
        {
            if (SDKConnecterRoot.sIsSeaViVersion)
            {
                GameLangDataForm.sCurLanguageIndex = 4;
            }
            else if (SDKConnecterRoot.sIsSea)
            {
                GameLangDataForm.sCurLanguageIndex = 2;
            }
            else { GameLangDataForm.sCurLanguageIndex = 1; }

            GameLangDataForm.sCurLanguage = GameLangDataForm.sLanguagesIndex[GameLangDataForm.sCurLanguageIndex];

            pConfig.SetString("GameLanguage", GameLangDataForm.sCurLanguage);
            pConfig.Save();
        }

        NGUITools.LanguageIndex = GameLangDataForm.sCurLanguageIndex;

        CallSDKSetLanguage(GameLangDataForm.sCurLanguage);

#if !mini_client
        PDSDK.Instance.GetProductsList();
#endif


        SetChannelID();
    }

    private void SetChannelID()
    {
        mChannelID = PDSDK.Instance.getECID();
		Debug.LogWarning ("channelID " + mChannelID);
        switch (mChannelID)
        {
            case "3010011002":
                if (SDKConnecterRoot.sIsSeaViVersion)
                {
                    ServerInfoHelper.CHANNEL_ID = 4523;
                }
                else if (SDKConnecterRoot.sIsSea)
                {
                    ServerInfoHelper.CHANNEL_ID = 4521;
                }
                else if (SDKConnecterRoot.sIsTW)
                {
                    ServerInfoHelper.CHANNEL_ID = 4519;
                }
                break;
            case "3010011005":
                if (SDKConnecterRoot.sIsSeaViVersion)
                {
                    ServerInfoHelper.CHANNEL_ID = 4516;
                }
				if (SDKConnecterRoot.sIsTW)
				{
				    ServerInfoHelper.CHANNEL_ID = 4518;
				}
                break;
            case "3010021002":
                if (SDKConnecterRoot.sIsSeaViVersion)
                {
                    ServerInfoHelper.CHANNEL_ID = 4522;
                }
                else if (SDKConnecterRoot.sIsSea)
                {
                    ServerInfoHelper.CHANNEL_ID = 4520;
                }
				else if (SDKConnecterRoot.sIsTW)
				{
					ServerInfoHelper.CHANNEL_ID = 4525;
				}
                break;
            case "3010021005":
				if (SDKConnecterRoot.sIsTW)
				{
					ServerInfoHelper.CHANNEL_ID = 4524;
				}
                break;
            case "3010011001":
                if (SDKConnecterRoot.sIsSeaViVersion)
                {
                    ServerInfoHelper.CHANNEL_ID = 4516;
                }
                else if (SDKConnecterRoot.sIsSea)
                {
                    ServerInfoHelper.CHANNEL_ID = 4511;
                }
				else if (SDKConnecterRoot.sIsTW)
				{
					ServerInfoHelper.CHANNEL_ID = 4507;
				}
                break;
            case "3010021001":
                if (SDKConnecterRoot.sIsSeaViVersion)
                {
                    ServerInfoHelper.CHANNEL_ID = 4515;
                }
                else if (SDKConnecterRoot.sIsSea)
                {
                    ServerInfoHelper.CHANNEL_ID = 4510;
                }
				else if (SDKConnecterRoot.sIsTW)
				{
					ServerInfoHelper.CHANNEL_ID = 4506;
				}
                break;
            case "3010081001":
                if (SDKConnecterRoot.sIsSeaViVersion)
                {
                    ServerInfoHelper.CHANNEL_ID = 4517;
                }
                else if (SDKConnecterRoot.sIsSea)
                {
                    ServerInfoHelper.CHANNEL_ID = 4512;
                }
				else if (SDKConnecterRoot.sIsTW)
				{
					ServerInfoHelper.CHANNEL_ID = 4508;
				}
                break;
            case "3010031001":
                if (SDKConnecterRoot.sIsSeaViVersion)
                {
                    ServerInfoHelper.CHANNEL_ID = 4514;
                }
                else if (SDKConnecterRoot.sIsSea)
                {
                    ServerInfoHelper.CHANNEL_ID = 4513;
                }
				else if (SDKConnecterRoot.sIsTW)
				{
					ServerInfoHelper.CHANNEL_ID = 4509;
				}
                break;
            case "3010071001":
                if (SDKConnecterRoot.sIsSeaViVersion)
                {
                    ServerInfoHelper.CHANNEL_ID = 4514;
                }
                else if (SDKConnecterRoot.sIsSea)
				{
                    ServerInfoHelper.CHANNEL_ID = 4513;
				}
				else if (SDKConnecterRoot.sIsTW)
				{
					ServerInfoHelper.CHANNEL_ID = 4509;
				}
                break;
            default:
                if (SDKConnecterRoot.sIsSeaViVersion)
                {
                    ServerInfoHelper.CHANNEL_ID = 4515;
                }
                else if (SDKConnecterRoot.sIsSea)
                {
                    ServerInfoHelper.CHANNEL_ID = 4513;
                }
                else if (SDKConnecterRoot.sIsTW)
                {
                    ServerInfoHelper.CHANNEL_ID = 4509;
                }
                break;
        }
    }

    void OnExitSucessInvoke(JsonData pJason)
    {
        AlertHelper.openAlert(ManualLangCommon.GetString(1136)
            , ManualLangCommon.GetString(1140),
            ManualLangCommon.GetString(12501),
                              (object o) =>
        {
            Application.Quit();
        }, ManualLangCommon.GetString(12502), null);
    }

    void OnExitFailInvoke(JsonData pJason)
    {

    }
    void OnLangueChangeSuccessInvoke(JsonData pJason)
    {
    }

    void OnLangueChangeFailedInvoke(JsonData pJason)
    {
    }

    public override void CallSDKStartGame(string param)
    {
        PDSDK.Instance.StartGame(param);
    }

    public override List<SDKShopGoodsInfo> GetShopGoods()
    {
        if (mSDKShopGoods != null && mSDKShopGoods.Count > 0)
        {
            return mSDKShopGoods;
        }
        PDSDK.Instance.GetProductsList();
        AlertHelper.Text(ManualLangCommon.GetString(1139), 3f);
        return null;
    }

    void OnGetProductsListSuccessInvoke(JsonData pJason)
    {
        try
        {
            for (int i = 0; i < pJason.Count; i++)
            {
                SDKShopGoodsInfo pInfo = new SDKShopGoodsInfo();
                pInfo.id = pJason[i]["goods_id"].ToString();
                pInfo.regId = pJason[i]["goods_register_id"].ToString();
                pInfo.name = pJason[i]["goods_name"].ToString();
                pInfo.price = double.Parse(pJason[i]["goods_price"].ToString());
                pInfo.type = int.Parse(pJason[i]["type"].ToString());
                pInfo.desc = pJason[i]["goods_describe"].ToString();
                pInfo.disCurrency = pJason[i]["goods_dis_currency"].ToString();
                pInfo.disPrice = pJason[i]["goods_dis_price"].ToString();
                mSDKShopGoods.Add(pInfo);
            }
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogWarning(e);
        }
    }

    void OnGetProductsListFailInvoke(JsonData pJason)
    {

    }

    public override string GetSDKDeviceID()
    {
        if (string.IsNullOrEmpty(sDeviceID))
        {
            sDeviceID = PDSDK.Instance.GetDeviceID();
        }

        return sDeviceID;
    }

    void OnLoginSuccessInvoke(JsonData pJason)
    {
        ClientUserData.CurUser.userName = "norralio-only-sdk";

        Dictionary<string, object> pData = new Dictionary<string, object>();
        pData["data"] = (string)pJason["data"];
        pData["opcode"] = (string)pJason["opcode"];
        pData["channelId"] = (string)pJason["channel_id"];
        pData["customparams"] = (string)pJason["customparams"];

        pData["sandbox"] = SteinResourceManager.GetInstance().IsSandBox;

        try
        {
            string hostName = System.Net.Dns.GetHostName();
            System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(hostName);
            System.Net.IPAddress[] address = hostEntry.AddressList;

            foreach (var item in address)
            {
                if (item.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    pData["userip"] = item.ToString();
                }
            }
        }
        catch (System.Exception)
        {
            pData["userip"] = string.Empty;
        }

        string pDataStr = SimpleJson.SimpleJson.SerializeObject(pData);
        ClientUserData.CurUser.sdkToken = pDataStr;
        
        InvokeLoginSuccessEvent(null);

#if !mini_client
        if (mSDKShopGoods == null || mSDKShopGoods.Count == 0)
        {
            PDSDK.Instance.GetProductsList();
        }
#endif

        LoadShareImg();
        GetSDKDeviceID();
    }

    void OnLoginCancelInvoke(JsonData pJason)
    {
        AlertHelper.Text(ManualLangCommon.GetString(1168), 3f);
        InvokeOnSDKError(null);
    }

    void OnLoginFailedInvoke(JsonData pJason)
    {
        AlertHelper.Text(ManualLangCommon.GetString(1169), 3f);
        InvokeOnSDKError(null);
    }

    void OnLogoutSuccessInvoke(JsonData pJason)
    {
        BackToQuickLogin();
    }

    void OnLogoutFailedInvoke(JsonData pJason)
    {

    }

    void OnLogoutCancelInvoke(JsonData pJason)
    {

    }

    void OnQRLoginSuccessInvoke(JsonData pJason)
    {

    }

    void OnQRLoginFailedInvoke(JsonData pJason)
    {

    }

    void OnQRLoginCancelInvoke(JsonData pJason)
    {

    }

    void OnSwitchUserSuccessInvoke(string pMsg)
    {
        //重新回到登录界面
        BackToQuickLogin();
    }

    void OnSwitchUserFailInvoke(string pMsg)
    {

    }

    void OnPayCancelInvoke(JsonData pJason)
    {
        AlertHelper.Text(ManualLangCommon.GetString(1164), 3f);
    }

    void OnPayFailedInvoke(JsonData pJason)
    {
        AlertHelper.Text(ManualLangCommon.GetString(1163), 3f);
    }

    void OnPaySuccessInvoke(JsonData pJason)
    {
        OnChargeCallBack(true, "");
    }

    void OnShareCancelInvoke(JsonData pJason)
    {
        AlertHelper.Text(ManualLangCommon.GetString(1166), 3f);
    }

    void OnShareFailedInvoke(JsonData pJason)
    {
        AlertHelper.Text(ManualLangCommon.GetString(1165), 3f);
    }

    void OnShareSucessInvoke(JsonData pJason)
    {
        AlertHelper.Text(ManualLangCommon.GetString(1167), 3f);
    }

    void OnRequestPermissionSuccessInvoke(JsonData pJason)
    {
        if (OnRequestPermissoinInvoke != null)
        {
            OnRequestPermissoinInvoke(true);
            OnRequestPermissoinInvoke = null;
        }
    }

    void OnRequestPermissionFailInvoke(JsonData pJason)
    {
        if (OnRequestPermissoinInvoke != null)
        {
            OnRequestPermissoinInvoke(false);
            OnRequestPermissoinInvoke = null;
        }
    }
    public override bool CheckPermission(string permission, string param)
    {
        return PDSDK.Instance.checkPermission(permission, param);
    }

    public override bool RequestPermission(string permission, string param, SteinBoolDele pAction)
    {
        OnRequestPermissoinInvoke = pAction;
        return PDSDK.Instance.requestPermission(permission, param);
    }

    public override void CallSDKSetLanguage(string language)
    {
        //只有选择其他语言时，才进行设置，原来的是不设置的
        if (SDKConnecterRoot.sIsSea)
        {
            PDSDK.Instance.setSDKLangue(language);
        }
    }

    public override void CallSDKScan(string param)
    {
        PDSDK.Instance.doStartQRLogin(param);
    }

    public override string CallSDKGetCountry()
    {
        if (SDKConnecterRoot.sIsSea)
        {
            return PDSDK.Instance.getSysCountry();
        }
        else if (SDKConnecterRoot.sIsTW)
        {
            return "TW";
        }
        else
        {
            return "";
        }
    }

    public override void CallSDKOpenRequestReview()
    {
        PDSDK.Instance.doOpenRequestReview();
    }

    public override void CallInvestigation()
    {
        PDSDK.Instance.WebInvestigation();
    }

    public override void CallSDKTerminate()
    {
        SteinModuleManager.GetInstance().CloseUI (XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN);
    }

    public override void CallSDKClearPushNotify()
    {
        PDSDK.Instance.clearLocalNotifications();
    }

    public override void CallSDKPushNotify(string[] pParam)
    {
        UnityEngine.Debug.LogWarning("Next Push in " + pParam[2]);
        DateTime pTime = DateTime.Now;
        pTime = pTime.AddSeconds(int.Parse(pParam[2]));

        PDSDK.Instance.doAddLocalPush(pParam[0], pParam[1], pTime.ToString("yyyyMMdd"),
                pTime.ToString("HH"), pTime.ToString("mm"));
    }

    public override void CallShowSDKUI(bool show)
    {

    }

    public override void CallSetSDKMenuPos(int pos)
    {

    }

    public override void CallSDKQuickLogin()
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN);
        CallSDKLoginBtn("");
    }

    public override void CallSDKLogin()
    {
        //sdk不提供loginbtn
        CallSDKLoginBtn("");
    }

    public override void CallSDKLoginBtn(string dParam, bool bEmuIos = false)
    {
        PDSDK.Instance.Login(dParam);
    }


    public override void CallSDKLogout()
    {
        PDSDK.Instance.Logout("");
    }

    public override void CallSDKRegist()
    {
    }

    public override void CallSDKBuyProduct(string[] payParam)
    {
        try
        {
            if (payParam[0].Equals("Recharge"))
            {
                string id = payParam[1];
				SDKShopGoodsInfo p = mSDKShopGoods.Find (delegate(SDKShopGoodsInfo o) {
					return o.id == id;
				});

                if (p != null)
                {
                    PDSDK.Instance.DoPay(p.name, int.Parse(payParam[2]), p.id, p.regId, p.price, payParam[3], p.desc);
                }
            }
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogWarning(e);
        }
    }

    public override void CallSDKGameDate(string[] dParam)
    {
        //不在这里调
    }

    public override bool CallSDKShowCenter()
    {
        return false;
    }

    public override bool CallSDKShowAnchor()
    {
        return true;
    }

    public override void CallSDKUseCenter(string[] param)
    {
        PDSDK.Instance.callCustomerServiceWeb();
    }

    public override string CallGetUserName()
    {
        return "";
    }

    public override string GetChannelId()
    {
        return mChannelID;
    }

    public override string CallGetUserPic(int sizeType)
    {
        return "";
    }

    public override string CallGetEmulatorName()
    {
        return "";
    }

    public override void BindAccount(string pSt)
    {
        PDSDK.Instance.doBindGuest(pSt);
    }

    void OnGuestBindSuccessInvoke(JsonData pJason)
    {
        AlertHelper.Text(ManualLangCommon.GetString(1177), 3f);

        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSystemSetting.MODULE_ID, XBModuleDefine.DefineSystemSetting.UI_ACOUNTBIND);

        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSystemSetting.MODULE_ID, XBModuleDefine.DefineSystemSetting.UI_MAIN))
        {

            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSystemSetting.MODULE_ID, XBModuleDefine.DefineSystemSetting.OP_BIND_SUCCESS, null);
        }
    }

    void OnGuestBindFailInvoke(JsonData pJason)
    {
        AlertHelper.Text(ManualLangCommon.GetString(1178), 3f);
    }

    void OnGuestBindCancleInvoke(JsonData pJason)
    {
        AlertHelper.Text(ManualLangCommon.GetString(1178), 3f);
    }

    void OnCallWebViewSuccessInvoke(JsonData pJason)
    {
        JsonData pData = JsonMapper.ToObject((string)pJason["data"]);
        if (((string)pData["action"]).Equals("enq"))
        {
            ProtoBase.C0034_QuestionnaireDoneReqMessage pEnd = new ProtoBase.C0034_QuestionnaireDoneReqMessage();
            Albenor.Commons.Network.Notification not = GameServerHelper.GetInstance().GetMessage(34);
            pEnd.id = (string)pData["res"];
            not.SetData(pEnd);
            GameServerHelper.GetInstance().SendMessage(not);
        }
    }

    void OnCallWebViewFailedInvoke(JsonData pJason)
    {

    }

    void OnCallWebViewCancelInvoke(JsonData pJason)
    {

    }
    public override string GetUserType()
    {
        return PDSDK.Instance.UserLoginType();
    }

    public override void CallSDKShare(string[] param)
    {
        mLastSharePicType = "";
        switch (param[0])
        {
            case "Pictiure":
                JsonData pShareData = new JsonData();
                pShareData["Text"] = param[1];
                pShareData["Title"] = param[2];
                pShareData["Url"] = "";
                pShareData["ImagePath"] = param[3];
                pShareData["thumbImagePath"] = mCurSplashPicURL;
                pShareData["shareType"] = 2;// 0 文本, 1 连接, 2 图片, 3 视频 默认为文本,连接的时候需要多传递图片路径
                pShareData["sharePlatform"] = int.Parse(param[4]);
                PDSDK.Instance.doshare(pShareData.ToJson());
                break;
            case "WX_MSG_EXT":
                JsonData pShareData2 = new JsonData();
                pShareData2["Text"] = param[1];
                pShareData2["Title"] = param[2];
                pShareData2["Url"] = "";
                pShareData2["ImagePath"] = "";
                pShareData2["thumbImagePath"] = "";
                pShareData2["shareType"] = 1;// 0 文本, 1 连接, 2 图片, 3 视频 默认为文本,连接的时候需要多传递图片路径
                pShareData2["sharePlatform"] = int.Parse(param[4]);
                PDSDK.Instance.doshare(pShareData2.ToJson());
                break;
            case "NORMAL_TEXT":
                JsonData pShareData3 = new JsonData();
                pShareData3["Text"] = param[1];
                pShareData3["Title"] = param[2];
                pShareData3["Url"] = "";
                pShareData3["ImagePath"] = "";
                pShareData3["thumbImagePath"] = "";
                pShareData3["shareType"] = 1;// 0 文本, 1 连接, 2 图片, 3 视频 默认为文本,连接的时候需要多传递图片路径
                pShareData3["sharePlatform"] = int.Parse(param[4]);
                PDSDK.Instance.doshare(pShareData3.ToJson());
                break;
        }
    }

    public override void CallGMCenter()
    {
        PDSDK.Instance.callCustomerServiceWeb();
    }

    public override void CallSDKWebView(string url)
    {
        if (url.IndexOf(';') >= 0)
        {
            string[] strs = url.Split(';');
            PDSDK.Instance.callWebView("", 1, 2, strs[0], strs[1]);
        }
        else
        {
            Application.OpenURL(url);
        }
    }
    public override void CallSDKGameEvent(string[] dParam)
    {
        switch (dParam[0])
        {
            case "10":
                PDSDK.Instance.printGameEventLog(dParam[1], dParam[2]);
                break;
            case "11":
                PDSDK.Instance.doSetExtData(dParam[1], dParam[2]);
                break;
        }
    }
    protected override void CallSDKTrackLevelUpEvent(string token)
    {
    }

    public override void CallSDKUpdateUserInfo()
    {
    }

    public override void CallSDKClearLocalNoti()
    {

    }

    public override void CallSDKRegistLocalNoti(LocalNotificationData notiData)
    {

    }

    public override void CallSDKRemoveLocalNoti(string notiKey)
    {

    }

    public override void CallSDKSetIconBadgeNum(int num)
    {

    }

    public override void CallSDKIncreaseIconBadgeNum()
    {

    }

    public override void CallSDKDecreaseIconBadgeNum()
    {
    }

    public override void CallSDKHandleEscape()
    {
    }
    void BackToQuickLogin()
    {
        if (SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT))
        {
            GameMainRoleEnterManager.GetInstance().ResetJoinState();
            GameServerHelper.GetInstance().Disconect();
            SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.BACK_TO_MAIN, true);
        }
        else if (SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.MAIN_MENU))
        {
            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.SELECT_ROLE) ||
                SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.CREATE_ROLE))
            {
                GameMainRoleEnterManager.GetInstance().ResetJoinState();
                GameServerHelper.GetInstance().Disconect();

                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_MAIN);
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN);
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.SELECT_ROLE);
                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.CREATE_ROLE);

                ((SClientStateMainMenu)SteinGameCore.GetInstance().GameMainStateMachine.currentState).BeginSDKLogin();
            }
            else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN))
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.OP_SDK_INIT_FINISH, false);
                ((SClientStateMainMenu)SteinGameCore.GetInstance().GameMainStateMachine.currentState).BeginSDKLogin();
            }
        }
        else
        {
            SteinGameCore.GetInstance().GameMainStateMachine.StateChangeEvent -= StateChangeDele;
            SteinGameCore.GetInstance().GameMainStateMachine.StateChangeEvent += StateChangeDele;
        }
    }

    void StateChangeDele(SteinState<SteinGameCore, SteinGameCore.CORE_STATE> newState, SteinState<SteinGameCore, SteinGameCore.CORE_STATE> oldState, SteinGameCore owner)
    {
        SteinGameCore.GetInstance().GameMainStateMachine.StateChangeEvent -= StateChangeDele;
        if (SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT))
        {
            GameMainRoleEnterManager.GetInstance().ResetJoinState();
            GameServerHelper.GetInstance().Disconect();
            SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.BACK_TO_MAIN, true);
        }
    }

    public override void ReceiveConnecterSDKMessage(string[] msgs)
    {
        switch (msgs[0])
        {
            case "RefreshTocken":
                this.OnChargeCallBack(true, "");
                break;
        }
    }

    public override void ReceiveConnecterSDKMessage(string key)
    {
        string[] pStrs = key.Split(',');

        switch (pStrs[0])
        {
            case "BackKeyPress":
                UnityEngine.Debug.LogWarning("BackKeyPress " + Time.realtimeSinceStartup + " " + mLastKeyPressTime);
                if (Time.realtimeSinceStartup - mLastKeyPressTime < 0.3) return;
                mLastKeyPressTime = Time.realtimeSinceStartup;

                if (SteinModuleManager.GetInstance().IsOpen(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 2))
                {
                    SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 2);
                }
                else if (SteinModuleManager.GetInstance().IsOpen(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 3))
                {
                    SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 3);
                }
                else if (SteinModuleManager.GetInstance().IsOpen(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 4))
                {
                    SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 4);
                }
                else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSceneLoading.MODULE_ID, XBModuleDefine.DefineSceneLoading.UI_MAIN))
                {
                    return;
                }
                else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_ANNOUCEMENT))
                {
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_ANNOUCEMENT);
                }
                else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_SELECT_SERVER))
                {
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_SELECT_SERVER);
                }
                else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.SELECT_ROLE))
                {
                    ((SelectCharacterUI)SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.SELECT_ROLE)).OnCloseClick();
                }
                else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.CREATE_ROLE))
                {
                    ((CreateCharacterUI)SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.CREATE_ROLE)).OnCancel();
                }
                else if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0))
                {
                    QuitGameAlert();
                }
                else
                {
                    if (SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT))
                    {
                        //对话
                        UIDisplayer pDisplayer = SteinGUIManager.GetInstance().GetDisplayer("Dialog");

                        if (CloseUI(pDisplayer.GetLayer("main"), false))
                        {
                            return;
                        }

                        //主界面/聊天等只能关闭Btn_Close,同时检测全屏(地图界面)
                        pDisplayer = SteinGUIManager.GetInstance().GetDisplayer("Main");

                        if (CloseUI(pDisplayer.GetLayer("Tip"), false))
                        {
                            return;
                        }

                        if (CloseUI(pDisplayer.GetLayer("upon_main"), false, 21, 10))
                        {
                            return;
                        }

                        if (CloseUI(pDisplayer.GetLayer("main"), true))
                        {
                            return;
                        }
                    }

                    if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineShare.MODULE_ID, XBModuleDefine.DefineShare.UI_MAIN))
                    {
                        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineShare.MODULE_ID, XBModuleDefine.DefineShare.UI_MAIN);
                    }
                    else
                    {//需要弹出来提示退出
                        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineChatSystem.MODULE_ID, 0))
                        {
                            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 0);
                        }
                        else
                        {
                            QuitGameAlert();
                        }
                    }
                }


                break;
        }
    }

    bool CloseUI(UI2DLayer pLayer, bool fullScreen = false, int moduleID = -1, int uiIndex = -1)
    {
        bool ret = false;

        ASteinUIBase[] uiBases = pLayer.UIList.ToArray();

        for (int i = uiBases.Length - 1; i >= 0; i--)
        {
            ASteinModuleBase module = uiBases[i].Module;

            //全屏类型的模块没有全屏/背景界面不进行关闭
            if (fullScreen && !uiBases[i].FullScreen && uiBases[i].BackBgUI == null)
            {
                continue;
            }

            if (moduleID != -1)
            {
                if (module.ModuleID == moduleID && uiBases[i].UIIndex == uiIndex)
                {
                    continue;
                }
            }

            bool hasShow = uiBases[i].gameObject.activeInHierarchy;

            module.CloseUI(uiBases[i]);

            ret = true;

            if (hasShow && uiBases[i].BackBgUI == null)
            {
                break;
            }
        }

        return ret;
    }

    void QuitGameAlert()
    {
        PDSDK.Instance.exit();
    }

    public void OnChargeCallBack(bool refreshTocken, string extendInfo)
    {
        ProtoCharge.C2803_ChargeCallbackReqMessage message = new ProtoCharge.C2803_ChargeCallbackReqMessage();
        message.ptType = "1";
        message.actionType = refreshTocken ? 1 : 0;
        message.env = SDKConnecterRoot.sPlatformEnv;
        message.extendInfo = extendInfo;

        Albenor.Commons.Network.Notification chargeNotification = GameServerHelper.GetInstance().GetMessage(2803);
        chargeNotification.SetData(message);
        GameServerHelper.GetInstance().SendMessage(chargeNotification);

        if (!refreshTocken && SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlaza.MODULE_ID, 1))
        {//自动刷新
            Albenor.Commons.Execution.Executors.RunOnCoroutineNoReturn(SendChargemoneyDealy());
        }
    }

    IEnumerator SendChargemoneyDealy()
    {
        yield return new UnityEngine.WaitForSeconds(0.5f);

        ProtoCharge.C2801_ChargeMoneyListReqMessage req = new ProtoCharge.C2801_ChargeMoneyListReqMessage();
        Albenor.Commons.Network.Notification m = GameServerHelper.GetInstance().GetMessage(2801);
        m.SetData(req);
        GameServerHelper.GetInstance().SendMessage(m);
    }

    public override void CallSDKTrackLevelUpEvent(int newLevel)
    {
    }

    public void LoadShareImg()
    {
        if (String.IsNullOrEmpty(mCurSplashPicURL) || String.IsNullOrEmpty(mSplashDataStr))
        {
            String pPath = "";
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                pPath = Application.persistentDataPath;
            }
            else if (Application.platform == RuntimePlatform.WindowsPlayer)
            {
                pPath = Application.dataPath;
            }
            else if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                pPath = Application.dataPath;
                pPath = pPath.Replace("/Assets", null);
            }
            mCurSplashPicURL = pPath + "/Splash.jpg";

            bool loadInlocal = false;
            if (File.Exists(mCurSplashPicURL))
            {        
                byte[] pData = File.ReadAllBytes(mCurSplashPicURL);
                mSplashDataStr = Convert.ToBase64String(pData);
                loadInlocal = true;
            }

            if (!loadInlocal)
            {
                Albenor.Commons.Bundles.IAsyncResult<Texture> pResult = Albenor.Commons.Bundles.BundleResources.GetResources().LoadAssetAsync<Texture>(SteinResType.Tex.ToString() + "/Splash");
                pResult.OnCallback(pRes =>
                {
                    if (!String.IsNullOrEmpty(pRes.Error))
                    {
                        UnityEngine.Debug.LogWarningFormat("加载文理图 Splash 失败.Error：{0}", pResult.Error);
                        return;
                    }
                    Texture2D pTexture2D = pRes.Result as Texture2D;
                    byte[] pJPGData = pTexture2D.EncodeToJPG();
                    mSplashDataStr = Convert.ToBase64String(pJPGData);

                    File.WriteAllBytes(mCurSplashPicURL, pJPGData);
                });
            }
        }
    }
}
