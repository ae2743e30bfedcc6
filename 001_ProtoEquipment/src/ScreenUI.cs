/*
 * Shows a screenshot of the game view, writes it as a JPG and lets the player save it to the
 * device gallery or hand it to the SDK connector for sharing. OnStart records an optional
 * background image name. OnPostWidgetAssemble caches widgets and hides the buttons that do not fit
 * the current SDK and platform. OnOpenComplete then starts CaptureScreen, which fills
 * mCurSavePicURL and mCurSavePicShortName for the save and share handlers to read. While open, the
 * UI listens for battle state changes and closes itself when a battle starts.
 */
using System;
using System.IO;
using System.Collections;
using UnityEngine;
using ProtoCasualGames;
using Albenor;
using Albenor.Commons.Bundles;
using Albenor.Commons.Network;

public class ScreenUI : ASteinUIBase
{
    #region 变量

    /// <summary>
    /// Shows the captured screenshot; its width is recomputed from the screen aspect ratio after
    /// each capture.
    /// </summary>
    private UITexture mTexture;
    private GameObject mPicPanel;        //背景
    private GameObject mLogo;            //游戏的Loading画面  
    private UITexture mBgTexture;        //贴图
    /// <summary>
    /// Name of the background image passed to OnStart; an empty value means the capture is taken
    /// without a background.
    /// </summary>
    private string mDefaultImageName = string.Empty;

    private UITexture mMaTexture;                //二维码图片

    #endregion

    #region 重写父类方法

    /// <summary>
    /// Called once per assembled widget, and the widget's GameObject name selects the case.
    /// CaptureScreen uses mPicPanel, mTexture, mLogo and mBgTexture without null checks, so the
    /// matching objects must exist under these exact names.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "PicPanel":
                mPicPanel = widget.widgetGo;
                break;
            case "Pic":
                mTexture = widget.GetComponent<UITexture>();
                break;
            case "Logo":
                mLogo = widget.widgetGo;
                // The logo stays hidden until CaptureScreen turns it on, so it appears in the
                // captured image and is hidden again afterwards.
                mLogo.SetActive(false);
                break;
            case "Fight":
                UILabel fight = widget.widgetGo.GetComponent<UILabel>();
                // The label joins attribute 18 with the level, e.g. 12345 and level 60 give "12345
                // Lv.60".
                int num = RoleCharacter.GetInstance().RolePlayer.GetAtt(18);
                fight.text = num.ToString() + " Lv." + RoleCharacter.GetInstance().RolePlayer.Level;
                break;
            case "Name":
                UILabel uiName1 = widget.widgetGo.GetComponent<UILabel>();
                uiName1.text = RoleCharacter.GetInstance().RolePlayer.Name.ToString();
                break;
            case "Server":
                UILabel server = widget.widgetGo.GetComponent<UILabel>();
                server.text = ServerInfoHelper.GetInstance().CurServer.ServerName;
                break;
            case "Btn1":
                // Btn1 and Btn3 stay visible only when sChecking is false, the SDK type is CyroZa
                // and sPlatformType is 1; Btn2 and Btn4 use the same test with platform type 2.
                if (SDKConnecterRoot.sChecking || SDKConnecterRoot.SDKType != GameOperatorType.CyroZa || SDKConnecterRoot.sPlatformType != 1)
                {
                    widget.widgetGo.SetActive(false);
                }
                break;
            case "Btn2":
                if (SDKConnecterRoot.sChecking || SDKConnecterRoot.SDKType != GameOperatorType.CyroZa || SDKConnecterRoot.sPlatformType != 2)
                {
                    widget.widgetGo.SetActive(false);
                }
                break;
            case "Btn3":
                if (SDKConnecterRoot.sChecking || SDKConnecterRoot.SDKType != GameOperatorType.CyroZa || SDKConnecterRoot.sPlatformType != 1)
                {
                    widget.widgetGo.SetActive(false);
                }
                break;
            case "Btn4":
                if (SDKConnecterRoot.sChecking || SDKConnecterRoot.SDKType != GameOperatorType.CyroZa || SDKConnecterRoot.sPlatformType != 2)
                {
                    widget.widgetGo.SetActive(false);
                }
                break;
            case "Btn00":
                // The Btn00 to Btn03 group needs the garsario SDK and a runtime that is neither
                // the Windows editor nor the Windows player; Btn01 also needs sIsTW, and Btn02 and
                // Btn03 also need sIsSea.
                if (SDKConnecterRoot.sChecking || SDKConnecterRoot.SDKType != GameOperatorType.garsario || (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer))
                {
                    widget.widgetGo.SetActive(false);
                }
                break;
            case "Btn01":
                if (SDKConnecterRoot.sChecking || SDKConnecterRoot.SDKType != GameOperatorType.garsario || (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer) || !SDKConnecterRoot.sIsTW)
                {
                    widget.widgetGo.SetActive(false);
                }
                break;
            case "Btn02":
                if (SDKConnecterRoot.sChecking || SDKConnecterRoot.SDKType != GameOperatorType.garsario || (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer) || !SDKConnecterRoot.sIsSea)
                {
                    widget.widgetGo.SetActive(false);
                }
                break;
            case "Btn03":
                if (SDKConnecterRoot.sChecking || SDKConnecterRoot.SDKType != GameOperatorType.garsario || (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer) || !SDKConnecterRoot.sIsSea)
                {
                    widget.widgetGo.SetActive(false);
                }
                break;
            case "DownLoadIco":
                // DownLoadIco and DownLoadIcoVi share their first two conditions and differ only
                // in sIsSeaViVersion, so at most one of them is shown.
                widget.widgetGo.SetActive(!SDKConnecterRoot.sChecking && !GameMainRoleEnterManager.GetInstance().mIsOutSideChannel && !SDKConnecterRoot.sIsSeaViVersion);
                break;
            case "DownLoadIcoVi":
                widget.widgetGo.SetActive(!SDKConnecterRoot.sChecking && !GameMainRoleEnterManager.GetInstance().mIsOutSideChannel && SDKConnecterRoot.sIsSeaViVersion);
                break;
            case "Grid":
                (widget.widgetGo.transform.GetComponent<UIGrid>()).Reposition();
                break;
            case "BgTexture":
                mBgTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
        }
    }

    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Dialog"; } }

    public override void OnStart(object param = null)
    {
        // The name is reset first, so a reopen without a string parameter does not reuse the
        // previous background; a non-string parameter is ignored.
        mDefaultImageName = string.Empty;
        if (param != null && param is string)
        {
            mDefaultImageName = param as string;
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        StartCoroutine(CaptureScreen());

        // This subscription is removed in OnCloseComplete; the two must stay paired, or the
        // handler stays registered after the UI closes.
        GameMainManager.GetInstance().BattleStateChangeInvoke += BattleStateChange;
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        // Reverses the HideMainDisplayer(true) that CaptureScreen issues at its end.
        SteinGUIManager.GetInstance().HideMainDisplayer(false);

        // The share main UI is notified only if it is open; ShareModule routes OP_BACK_FROM_SCREEN
        // to ShareUI.BackFromScreen.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineShare.MODULE_ID, XBModuleDefine.DefineShare.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShare.MODULE_ID, XBModuleDefine.DefineShare.OP_BACK_FROM_SCREEN, null);
        }
        // Stops CaptureScreen if it is still running, so its remaining steps do not run after the
        // close.
        StopAllCoroutines();

        GameMainManager.GetInstance().BattleStateChangeInvoke -= BattleStateChange;
    }

    public override void OnStop(object param = null)
    {
    }

    #endregion

    #region

    public void BattleStateChange(bool outBattle)
    {
        // outBattle false means a battle has started, so the screen closes; a change back out of
        // battle leaves it open.
        if(!outBattle)
        {
            SelfClose();
        }
    }

    public void OnClickClosePic()
    {
        SelfClose();
    }

    #region 分享

    #region 分享按钮

    //To分享模块 获取最后一次分享的类型
    public void LastShareDown(string pLastShareType)
    {
        // Reached through ShareModule's OP_LAST_SHARE command. Each known type string sets its
        // flag to true, and an unknown string changes nothing. Nothing in this class clears the
        // flags.
        switch (pLastShareType)
        {
            case "QQ":
                mLastQQShare = true;
                break;
            case "WeiXin":
                mLastWeiXinShare = true;
                break;
            case "QQ_Zone":
                mLastQQZoneShare = true;
                break;
            case "WeiXin_Zone":
                mLastWeiXinQuanShare = true;
                break;
        }
    }

    /// <summary>
    /// Runs from OnOpenComplete. It optionally loads a background, then grabs the frame with the
    /// logo visible and the picture panel hidden. It then shows the result, writes the JPG, hides
    /// the logo and background, and reports completion to the server.
    /// </summary>
    public IEnumerator CaptureScreen()
    {
        bool bBackImg = !string.IsNullOrEmpty(mDefaultImageName);

        mLogo.SetActive(true);
        // The panel is hidden before the frame is read, so the capture holds the game view and
        // logo rather than the panel itself.
        mPicPanel.SetActive(false);
        mBgTexture.gameObject.SetActive(bBackImg);
        // Cleared first so that a background from an earlier capture does not appear when the new
        // load fails.
        mBgTexture.mainTexture = null;

        if (bBackImg) // 底图加载
        {
            bool bLoadingComplete = false;
            Texture2D pLoadTexture = null;

            var r = BundleResources.GetResources().LoadAssetAsync<Texture>(SteinResType.ScreenShareCapture.ToString() + "/" + mDefaultImageName);
            r.OnCallback(delegate (IAsyncResult<Texture> re)
            {
                // On error the texture stays null but the completion flag is still set, so the
                // capture goes on with an empty background.
                if (!string.IsNullOrEmpty(r.Error))
                {
                    Debug.LogWarningFormat("加载文理图 Splash 失败.Error：{0}", r.Error);
                }
                else
                {
                    pLoadTexture = re.Result as Texture2D;
                }
                bLoadingComplete = true;
            });
            // Polls every 0.1 seconds until the callback sets the flag; there is no timeout, so a
            // callback that never fires keeps the coroutine waiting.
            while (!bLoadingComplete)
            {
                yield return new WaitForSeconds(0.1f);
            }
            mBgTexture.mainTexture = pLoadTexture;
        }

        // ReadPixels has to run after rendering finishes to read a complete frame, which also
        // includes the background assigned above.
        yield return new WaitForEndOfFrame();

        //计算后的宽、高
        int width = Screen.width;
        // The capture covers the full screen in RGB24, so no alpha channel is kept.
        int height = Screen.height;

        //截图贴图
        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        //生成截图
        tex.ReadPixels(new Rect(0.0f, 0.0f, width, height), 0, 0);
        tex.Apply();
        mTexture.mainTexture = tex;
        // Keeps the screen aspect ratio at the widget's current height, using integer math with
        // the multiplication first. For example, height 540 on a 1920x1080 screen gives 540 * 1920
        // / 1080 = 960.
        mTexture.width = mTexture.height * Screen.width / Screen.height;
        mTexture.MarkAsChanged();

        mPicPanel.SetActive(true);

        // The JPG bytes are taken before Compress, so the written file and the Base64 string come
        // from the uncompressed pixels; Compress only changes the in-memory texture.
        byte[] imagebytes = tex.EncodeToJPG();
        imgDate = Convert.ToBase64String(imagebytes);
        tex.Compress(false);
        string imagePath = "";
        // Date and time fields are joined without separators or zero padding; month 3, day 5 and
        // hour 9 appear as "359" in the name.
        mCurSavePicShortName = string.Format("SSS_{0}{1}{2}{3}{4}{5}.jpg", System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);

        // Mobile builds write under persistentDataPath, which OnSavePic relies on for iOS. On any
        // platform other than those listed, imagePath stays empty and the path becomes "/" plus
        // the name.
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            imagePath = Application.persistentDataPath;
        }
        else if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            imagePath = Application.dataPath;
        }
        else if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            imagePath = Application.dataPath;
            // Strips "/Assets" from the editor data path, so the file lands in the project folder.
            imagePath = imagePath.Replace("/Assets", "");
        }

        mCurSavePicURL = imagePath + "/" + mCurSavePicShortName;
        File.WriteAllBytes(mCurSavePicURL, imagebytes);

        yield return new WaitForEndOfFrame();
        mLogo.SetActive(false);
        mBgTexture.gameObject.SetActive(false);

        //请求活动信息
        C1734_CasualGamesCompleteReqMessage req = new C1734_CasualGamesCompleteReqMessage();
        // Sends request 1734 with id 0 once per capture, after the file has been written.
        req.id = 0;
        Notification msg = GameServerHelper.GetInstance().GetMessage(1734);
        msg.SetData<C1734_CasualGamesCompleteReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(msg);

        SteinGUIManager.GetInstance().HideMainDisplayer(true);
    }

    #region 分享相关

    /// <summary>
    /// Set by LastShareDown. OnWechatMomentsClick and OnQQZoneClick check the matching flag and
    /// show a message instead of sharing.
    /// </summary>
    private bool mLastQQShare;             //是否有最近分享对话的话，直接分享到该平台
    private bool mLastWeiXinShare;
    private bool mLastWeiXinQuanShare;
    private bool mLastQQZoneShare;

    #endregion

    #region 截图相关

    private string mCurSavePicShortName;    //当前保存截图名字
    /// <summary>
    /// OnSavePic copies from this path on Android, and the share handlers pass it to the SDK.
    /// </summary>
    private string mCurSavePicURL;          //当前保存截图目录位置
    /// <summary>
    /// Base64 of the same JPG bytes that were written to mCurSavePicURL.
    /// </summary>
    string imgDate;                         //操作后用来保存的截图字符串

    /// <summary>
    /// 保存截图为图片并保存至相册目录
    /// </summary>
    public void OnSaveToDICMClick()
    {
        // Only the garsario SDK checks the storage permission. Other SDKs save directly.
        if (SDKConnecterRoot.SDKType == GameOperatorType.garsario)
        {
            // With permission, the picture is saved at once. Otherwise the callback saves only if
            // permission was granted, the component still exists and is active and enabled, and a
            // capture has already named the file.
            if (SDKConnecterRoot.CheckPermision("storage", ""))
            {
                OnSavePic();
                return;
            }
            else
            {
                SDKConnecterRoot.RequestPermission("storage", "", delegate (bool b) { if (b && this != null && this.gameObject != null && this.gameObject.activeSelf && enabled && !string.IsNullOrEmpty(mCurSavePicShortName)) OnSavePic(); });
                return;
            }

        }
        // SDK types other than garsario fall through to here and save without a permission check.
        OnSavePic();
    }

    private void OnSavePic()
    {
        // Only Android and iOS are handled; on other platforms the method returns without saving
        // or showing a message.
        string path = Application.persistentDataPath;
        if (Application.platform == RuntimePlatform.Android)
        {
            // The gallery root is the persistent data path cut before "Android", e.g.
            // "/storage/emulated/0/Android/data/app/files" gives "/storage/emulated/0/". If the
            // path has no "Android", IndexOf returns -1 and Substring throws.
            string newPath = path.Substring(0, path.IndexOf("Android"));

            if (!Directory.Exists(newPath + "/DCIM/Camera"))
            {
                Directory.CreateDirectory(newPath + "/DCIM/Camera");
            }

            path = newPath + "/DCIM/Camera/" + mCurSavePicShortName;
            Debug.LogWarning("Copy form " + mCurSavePicURL + " to " + path);
            // A gallery file with the same name is overwritten.
            File.Copy(mCurSavePicURL, path, true);
            AndroidCommon.CallScanDicm(newPath + "/DCIM/Camera", mCurSavePicShortName);
            AlertHelper.Text(ManualLangCommon.GetString(1045), 3);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // This path matches the one CaptureScreen wrote on iOS, since both join
            // persistentDataPath and the short name.
            path = path + "/" + mCurSavePicShortName;
            IOSCommon.SavePhotoToIoss(path);
            AlertHelper.Text(ManualLangCommon.GetString(1045), 3);
        }
    }
    #endregion

    //分享
    public void OnDalderexShareClick()
    {
        // This is the five-element share form. The four Dalderex handlers differ only in the last
        // code. mCurSavePicURL is null until a capture has finished.
        string[] strs = new string[] { "Pictiure", ManualLangCommon.GetString(1001061), ManualLangCommon.GetString(1001062), mCurSavePicURL, "4" };
        SDKConnecterRoot.CallSDKShare(strs);
    }
    public void OnDalderex1ShareClick()
    {
        string[] strs = new string[] { "Pictiure", ManualLangCommon.GetString(1001061), ManualLangCommon.GetString(1001062), mCurSavePicURL, "10" };
        SDKConnecterRoot.CallSDKShare(strs);
    }
    public void OnDalderex2ShareClick()
    {
        string[] strs = new string[] { "Pictiure", ManualLangCommon.GetString(1001061), ManualLangCommon.GetString(1001062), mCurSavePicURL, "7" };
        SDKConnecterRoot.CallSDKShare(strs);
    }
    public void OnDalderex3ShareClick()
    {
        string[] strs = new string[] { "Pictiure", ManualLangCommon.GetString(1001061), ManualLangCommon.GetString(1001062), mCurSavePicURL, "8" };
        SDKConnecterRoot.CallSDKShare(strs);
    }

    /// <summary>
    /// 微信朋友圈
    /// </summary>
    public void OnWechatMomentsClick()
    {
        // When the last share type was WeiXin_Zone, text 1001089 is shown and no share is sent.
        if (mLastWeiXinQuanShare)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1001089), 3);
            return;
        }

        // This three-element form passes only a share type string and the file path, unlike the
        // five-element form above.
        string[] strs = new string[3] { "Pictiure", "WeiXin_Zone", mCurSavePicURL };
        SDKConnecterRoot.CallSDKShare(strs);
    }

    /// <summary>
    /// QQ
    /// </summary>
    public void OnQQClick()
    {
        string[] strs = new string[3] { "Pictiure", "QQ", mCurSavePicURL };
        SDKConnecterRoot.CallSDKShare(strs);
    }

    /// <summary>
    /// 微信好友
    /// </summary>
    public void OnWeChatFriendClick()
    {
        string[] strs = new string[3] { "Pictiure", "WeiXin", mCurSavePicURL };
        SDKConnecterRoot.CallSDKShare(strs);
    }

    /// <summary>
    /// QQ空间
    /// </summary>
    public void OnQQZoneClick()
    {
        // Same guard as OnWechatMomentsClick, using the QQ_Zone flag and text 1001091.
        if (mLastQQZoneShare)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1001091), 3);
            return;
        }

        string[] strs = new string[3] { "Pictiure", "QQ_Zone", mCurSavePicURL };
        SDKConnecterRoot.CallSDKShare(strs);
    }
    #endregion

    #endregion

    #endregion

    private void LoadMa()
    {
        Albenor.Commons.Bundles.IAsyncResult<UnityEngine.Texture> r = Albenor.Commons.Bundles.BundleResources.GetResources().LoadAssetAsync<UnityEngine.Texture>(SteinResType.ScreenShareCapture.ToString() + "/ma");
        r.OnCallback
        (
            delegate (Albenor.Commons.Bundles.IAsyncResult<UnityEngine.Texture> re)
            {
                if (!string.IsNullOrEmpty(r.Error))
                {
                    UnityEngine.Debug.LogWarningFormat("加载UI资源 [{0}] 失败.Error：{1}", this.name, r.Error);
                    return;
                }
                if (this.Module.GetOpennedUi(this.mUIIndex) == null)
                {
                    return;
                }
                mMaTexture.mainTexture = re.Result;
            }
        );
    }
}
