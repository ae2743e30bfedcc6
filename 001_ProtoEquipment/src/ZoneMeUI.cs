/*
 * Shows and edits the local player's zone. OnStart takes the zone response, subscribes to photo
 * updates and calls the virtual Init. Init fills the labels, sets the sex, active-time and
 * constellation selections, loads the main picture and builds the message list. The selection
 * handlers only change mSex, mTimeType and mConstellation; nothing reaches the server until
 * OnClickSend sends them along with the city and sign inputs. ZoneFriendUI derives from this
 * class, overrides Init, and reuses mMsg1205, RoleState, UpdateRoleTexture and the shared loader.
 */
using System.Collections.Generic;
using UnityEngine;
using Albenor;

public class ZoneMeUI : ASteinUIBase
{

    protected UITexture mainTexture;
    protected UILabel nameLabel;
    protected UILabel levelLabel;
    protected UIInput input;
    protected UIGrid table;
    protected UILabel bve;
    protected UILabel meiLiLabel;
    private UIInput postionInput;
    private UILabel textureInfoLabel;

    protected GameObject item;

    private UIToggle mMaleBtn;
    private UIToggle mFemaleBtn;
    private UIToggle mAllDayBtn;
    private UIToggle mDayBtn;
    private UIToggle mNightBtn;

    private UILabel mConstellationLabel;
    private GameObject mConstellationPanel;


    private int mSex = 0; // default
    private int mTimeType = 0;
    private int mConstellation = 0;

    protected string curRoleId;

    /// <summary>
    /// Thumbnail loader for the main picture and the message pictures. OnCloseBegin disposes it,
    /// and ZoneFriendUI replaces it with a new instance in PlayerPicture.
    /// </summary>
    public ThumbService loader = new ThumbService();
    private GameObject passPaenl;

    /// <summary>
    /// Latest pass flag from the main picture load, handed to the picture view when the main
    /// texture is clicked.
    /// </summary>
    private bool isPass;

    private GameObject mDefault;

    protected ProtoFriend.C1205_FriendZoneRespMessage mMsg1205;

    public ZoneMeUI()
    {
    }
    /// <summary>
    /// Caches widgets by GameObject name; names not listed are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
            case "playerMainTexture":
                mainTexture = widget.GetComponent<UITexture>();
                UIEventListener.Get(mainTexture.gameObject).onClick = OnMainTexture_Click;
                break;
            case "nameLabel":
                nameLabel = widget.GetComponent<UILabel>();
                break;
            case "levelLabel":
                levelLabel = widget.GetComponent<UILabel>();
                break;
            case "CityInput":
                postionInput = widget.GetComponent<UIInput>();
                break;
            case "infoButton":
                UIEventListener.Get(widget.widgetGo).onClick = OnInfo_Btn_Click;
                break;
            case "SignInput":
                input = widget.GetComponent<UIInput>();
                break;
            case "Table":
                table = widget.GetComponent<UIGrid>();
                break;
            case "item":
                item = widget.widgetGo;
                // The row template is hidden so that only its clones made in RoleState show.
                item.SetActive(false);
                break;
            case "renQiLabel":
                bve = widget.GetComponent<UILabel>();
                break;
            case "meiLiLabel":
                meiLiLabel = widget.GetComponent<UILabel>();
                break;
            case "expertButton":
                UIEventListener.Get(widget.widgetGo).onClick = OnExpert_Click;
                break;
            case "tanHao":
                passPaenl = widget.widgetGo;
                break;
            case "textureInfoLabel":
                textureInfoLabel = widget.GetComponent<UILabel>();
                break;
            case "Male":
                mMaleBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "FeMale":
                mFemaleBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "AllDay":
                mAllDayBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Day":
                mDayBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Night":
                mNightBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Constellation":
                mConstellationLabel = widget.GetComponent<UILabel>();
                break;
            case "ConstellationPanel":
                mConstellationPanel = widget.widgetGo;
                // Renames Btn1..Btn12 to "1".."12" so OnClickConstellationSelect can read the
                // constellation id straight from the clicked object's name.
                GameObject grid = mConstellationPanel.transform.Find("Grid").gameObject;
                for (int i = 1; i <= 12; ++i)
                {
                    GameObject btn = grid.transform.Find("Btn" + i).gameObject;
                    btn.name = i.ToString();
                    UIEventListener.Get(btn).onClick = OnClickConstellationSelect;
                    UILabel label = btn.transform.Find("Label").GetComponent<UILabel>();
                    label.text = CommonTools.GetConstellationText(i);
                }
                break;
            case "Default":
                mDefault = widget.widgetGo;
                break;
        }
    }

    public override int[] BackBgUI
    {
        get
        {
            return new int[] { 26, 0 };
        }
    }

    #region UIDefine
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
    #endregion

    /// <summary>
    /// param must be the zone response; Init reads mMsg1205 without a null check.
    /// </summary>
    public override void OnStart(object param = null)
    {
        mMsg1205 = param as ProtoFriend.C1205_FriendZoneRespMessage;
        // Must be matched by the removal in OnStop; otherwise the static event keeps calling into
        // a closed window.
        ZoneEventListener.UpdatePhotoEvent += OnChangePhoto;

        Init();
    }
    public override void OnStop(object param = null)
    {
        TransformEx.DestroyChildrenNotVisible(table.transform);
        ZoneEventListener.UpdatePhotoEvent -= OnChangePhoto;
    }

    /// <summary>
    /// Drops queued body picture downloads before reloading the local player's picture.
    /// </summary>
    private void OnChangePhoto()
    {        
        loader.RemoveBodyPictureForDownLoaderQueue();
        UpdateRoleTexture(RoleCharacter.GetInstance().RolePlayer.RoleId);
    }

    protected virtual void Init()
    {
        bve.text =string.Format(ManualLangCommon.GetString(840, false),mMsg1205.totalCharmValue);
        nameLabel.text = RoleCharacter.GetInstance().RolePlayer.Name;
        levelLabel.text = ManualLangCommon.GetString(60303, false) + ":  " + RoleCharacter.GetInstance().RolePlayer.Level.ToString();

        postionInput.value =mMsg1205.city;
        input.value = mMsg1205.sign;
        mSex= mMsg1205.sex;
        // Sex 0 turns on the male toggle and 1 the female toggle; any other value leaves both off.
        // Time types 0, 1 and 2 map the same way to all day, day and night.
        mMaleBtn.Set(mSex == 0);
        mFemaleBtn.Set(mSex == 1);

        mTimeType = mMsg1205.activeTime;
        mAllDayBtn.Set(mTimeType == 0);
        mDayBtn.Set(mTimeType == 1);
        mNightBtn.Set(mTimeType == 2);

        mConstellation = mMsg1205.constellationId;
        // Zero or a negative id means no constellation is chosen, so a placeholder string is shown
        // instead of a name.
        if (mConstellation <= 0)
        {
            mConstellationLabel.text = ManualLangCommon.GetString(26970, false);
        }
        else
        {
            mConstellationLabel.text = CommonTools.GetConstellationText(mConstellation);
        }

        // Hides the constellation picker so each open starts with it closed.
        OnClickCloseConstellation();

        UpdateRoleTexture(RoleCharacter.GetInstance().RolePlayer.RoleId);

        RoleState();
    }

    /// <summary>
    /// Builds one row per message. Each row is a clone of the template under the table, named by
    /// its index, with its content and elapsed time set; the sender's picture then loads into it
    /// asynchronously. The default view shows only when there are no messages. The table's parent
    /// must hold a UIScrollView, which is reset after repositioning.
    /// </summary>
    protected void RoleState()
    {
        List<ProtoFriend.FriendZoneMessageItem> messageItem = mMsg1205.messageItems;

        if (mDefault != null)
        {
            mDefault.SetActive(messageItem == null||messageItem.Count <= 0);
        }

        for (int i = 0; i < messageItem.Count; i++)
        {
            GameObject go = Object.Instantiate(item);
            go.SetActive(true);
            go.name = i.ToString();
            table.AddChild(go.transform);
            go.SetActive(true);
            ZoneStateItem state = go.AddComponent<ZoneStateItem>();
            state.AutoAssembleUI(false);
            state.SetContentImpl(messageItem[i]);
            // Elapsed seconds are the current timestamp minus the message's: 500 and 380 give 120,
            // which parseTimeSeconds then formats.
            int minut = mMsg1205.currentTimestamp - messageItem[i].timestamp;
            state.SetTime(string.Format(ManualLangCommon.GetString(843, false), OpenPhotoComponent.parseTimeSeconds(minut)));

            loader.LoadPictureFromCacheOrDownload(messageItem[i].roleId, delegate(LoaderVo vo)
            {
                if (vo != null)
                {
                    state.SetPictureData(vo.texture);
                }
            });
        }
        table.Reposition();
        table.transform.parent.GetComponent<UIScrollView>().ResetPosition();
    }

    /// <summary>
    /// When a load finishes with no texture, the old texture stays and a notice appears in
    /// textureInfoLabel. The pass flag shows or hides the tanHao panel and is kept in isPass for
    /// the picture view.
    /// </summary>
    protected void UpdateRoleTexture(string roleId)
    {
        loader.LoadPictureFromCacheOrDownload(roleId, delegate(LoaderVo vo)
        {
            if (mainTexture != null && vo != null)
            {
                if (vo.texture != null)
                {
                    mainTexture.mainTexture = vo.texture;
                }
                else if (textureInfoLabel != null)
                {
                    textureInfoLabel.text = ManualLangCommon.GetString(842, false);
                }

                if (passPaenl != null)
                {
                    passPaenl.SetActive(vo.pass);
                }
                isPass = vo.pass;
                vo = null;
            }
        });
    }

    public override void OnOpenBegin()
    {
    }

    /// <summary>
    /// Clears the shown texture and disposes the loader as soon as the window starts closing.
    /// </summary>
    public override void OnCloseBegin()
    {
        base.OnCloseBegin();
        mainTexture.mainTexture = null;
        loader.Dispose();
    }

    private void OnExpert_Click(GameObject go)
    {
        //向服务器请求数据打开另一个界面
        ZoneServerRequeset.SendCharmRankReq();
    }

    private void OnInfo_Btn_Click(GameObject go)
    {
        ZoneServerRequeset.SendZoneGiftRecordRequest();
    }

    /// <summary>
    /// Opens the zone picture UI with the current texture, the pass flag from the last load, and
    /// selection and clipping enabled.
    /// </summary>
    private void OnMainTexture_Click(GameObject go)
    {

        PlayerPictureInfo picInfo = new PlayerPictureInfo();
        picInfo.texture = mainTexture.mainTexture;
        picInfo.pass = isPass;
        picInfo.isSelectAndClip = true;
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineZone.MODULE_ID, XBModuleDefine.DefineZone.UI_ZONE_PICTURE, picInfo);
        
       
    }

    //点击全选
    public void OnClickAll()
    {
        // Forwards to the open friend main UI when there is one, then closes this window either
        // way.
        ASteinUIBase ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND);
        if (ui != null)
        {
            (ui as FriendMainUI).OnClickAll();
        }
        SelfClose();
    }

    public void OnClickLast()
    {
        ASteinUIBase ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND);
        if (ui != null)
        {
            (ui as FriendMainUI).OnClickLast();
        }
        SelfClose();
    }

    /// <summary>
    /// Sends the city and sign inputs together with the chosen sex, time type and constellation;
    /// until then those choices exist only in this window.
    /// </summary>
    public void OnClickSend()
    {
        ZoneServerRequeset.SendZoneSetDetail(postionInput.value, input.value, mSex, mTimeType, mConstellation);
    }

    public void OnClickMale()
    {
        mSex = 0;
    }

    public void OnClickFeMale()
    {
        mSex = 1;
    }

    public void OnClickAllDay()
    {
        mTimeType = 0;
    }

    public void OnClickDay()
    {
        mTimeType = 1;
    }

    public void OnClickNight()
    {
        mTimeType = 2;
    }

    public void OnClickConstellation()
    {
        mConstellationPanel.SetActive(true);
    }

    /// <summary>
    /// The object name is the constellation id, 1 to 12, set during widget assembly.
    /// </summary>
    public void OnClickConstellationSelect(GameObject go)
    {
        string name = go.name;
        mConstellation = int.Parse(name);
        mConstellationLabel.text = CommonTools.GetConstellationText(mConstellation);
        OnClickCloseConstellation();
    }

    public void OnClickCloseConstellation()
    {
        mConstellationPanel.SetActive(false);
    }

}
