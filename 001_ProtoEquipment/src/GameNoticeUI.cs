/*
 * A full-screen panel that shows staged rewards from a 1761 panel response. It has a container of
 * reward grid items, five fixed role slots with two labels each, and a rotatable 3D model preview.
 * OnStart stores the message, and OnOpenComplete applies the stage-chain rule, fills the container
 * and calls RePaint. Later server replies reach the panel through the module: UpUIData replaces
 * the whole message, and Receive marks stages claimed. After the final stage is claimed, Receive
 * asks for the panel again instead of repainting. Grid items and the exchange button send 1762
 * claim requests. mMsg is the state shared by all of these paths.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Albenor;
using ProtoActivity;
using Albenor.Commons.Network;
using ProtoGameNotice;
public class GameNoticeUI : ASteinUIBase
{
    /// <summary>
    /// One flag per fixed slot, 0 to 4, written by RePaint. A slot is lit only if the slot before
    /// it is lit, unless the slot's own stage is already received.
    /// </summary>
    private bool[] isShowRed = new bool[5];
    public bool[] IsShowRed { get { return isShowRed; } set { isShowRed = value; } }
    #region Control
    UILabel Title;
    UILabel mReceiveInfo;
    UISprite mRoleImage0;
    UISprite mRoleImage1;
    UISprite mRoleImage2;
    UISprite mRoleImage3;
    UISprite mRoleImage4;
    UILabel mRoleLabel0;
    UILabel mRoleLabel1;
    UILabel mRoleLabel2;
    UILabel mRoleLabel3;
    UILabel mRoleLabel4;
    UISprite mLock0;
    UISprite mLock1;
    UISprite mLock2;
    UISprite mLock3;
    UISprite mLock4;
    UILabel mRoleLabel00;
    UILabel mRoleLabel11;
    UILabel mRoleLabel22;
    UILabel mRoleLabel33;
    UILabel mRoleLabel44;
    UISprite mVideoWin;
    GameObject mVideoImage;
    GameObject mylButtn;
    ContainerWidget mContain;
    UITexture modelTexture;
    UI3DCharacterRotate characterRotate;
    UIRenderPreviewModel txChar;
    UILabel m_modlename;
    TweenAlpha m_Jcyg;
    C1761_GameNoticePanelRespMessage mMsg;
    MediaPlayerCtrl mid;
    C1761_GameNoticePanelRespMessage mMsg1761;
    ParticleEffectProxy mRoleEffec0;
    ParticleEffectProxy mRoleEffec1;
    ParticleEffectProxy mRoleEffec2;
    ParticleEffectProxy mRoleEffec3;
    ParticleEffectProxy mRoleEffec4;
    #endregion

    # region  带数据ui组件


    #region 覆盖方法
    public override string DefaultLayer
    {
        get { return "main"; }
    }
    public override string Displayer
    {
        get { return "Main"; }
    }

    public override bool FullScreen
    {
        get { return true; }
    }
    #endregion
    #endregion

    public override void OnStart(object param = null)
    {
        Debug.Log("GameNotice OnStart");
        mMsg = param as C1761_GameNoticePanelRespMessage;
        IsShowRed.Initialize();
        m_Jcyg.enabled = true;
        // Makes sure a Videos directory exists under the persistent data path.
        string savePath = Application.persistentDataPath + "/Videos";
        DirectoryInfo folder = new DirectoryInfo(savePath);
        if (!folder.Exists)
        {
            System.IO.Directory.CreateDirectory(savePath);
        }
    }

    public override void OnStop(object param = null)
    {
    }

    #region Open动作范例
    public override void OnOpenBegin()
    {

    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Loads the item prefab and makes sure it carries a GameNoticeGoodsItem, which becomes the
        // container's template for each stage entry.
        GameNoticeGoodsItem vi = SteinGeneralUtils.EnsureComponent<GameNoticeGoodsItem>(Module.LoadGameObject("GameNoticeGoodsItem"));
        mContain.SetPrefab(vi);
        // The chain rule is applied before the items reach the container, so grid items and
        // RePaint both see the adjusted accomplish flags. mMsg must already hold the message
        // passed to OnStart.
        mMsg = SetGameNoticePanelMsg(mMsg);
        List<GameNoticePanelStageItem> items = mMsg.item;
        mContain.SetContents(items.ToArray());
        // Repositions the container so the newly added entries are laid out.
        mContain.container.Reposition();
        RePaint();

        ShowPlayGuide();
    }

    void ShowPlayGuide()
    {
    }
    #endregion

    #region 初始化ui控件
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Binds each assembled widget to a field by its GameObject name. Names that are not listed
        // are ignored.
        switch (widget.widgetGo.name)
        {
            case "CONTAIN":
                mContain = widget as ContainerWidget;
                break;
            case "VideoWin":
                mVideoWin = widget.widgetGo.GetComponent<UISprite>();
                // The video window starts hidden. OnClickVideoClose hides it again.
                mVideoWin.gameObject.SetActive(false);
                break;
            case "VideoImage":
                mVideoImage = widget.widgetGo;
                break;
            case "Label":
                mReceiveInfo = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Title":
                Title = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Role_Image0":
                mRoleImage0 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Role_Image1":
                mRoleImage1 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Role_Image2":
                mRoleImage2 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Role_Image3":
                mRoleImage3 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Role_Image4":
                mRoleImage4 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "lock0":
                mLock0 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "lock1":
                mLock1 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "lock2":
                mLock2 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "lock3":
                mLock3 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "lock4":
                mLock4 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "RoleLabel0":
                mRoleLabel0 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RoleLabel1":
                mRoleLabel1 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RoleLabel2":
                mRoleLabel2 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RoleLabel3":
                mRoleLabel3 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RoleLabel4":
                mRoleLabel4 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RoleLabel00":
                mRoleLabel00 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RoleLabel11":
                mRoleLabel11 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RoleLabel22":
                mRoleLabel22 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RoleLabel33":
                mRoleLabel33 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RoleLabel44":
                mRoleLabel44 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "EXCHANGE":
                mylButtn = widget.widgetGo.GetComponent<UIButton>().gameObject;
                break;
            case "model_texture":
                modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "character_rotate":
                // The rotate component is added here rather than looked up, and Load3DCharacter
                // later sets its target.
                characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "modelname":
                m_modlename = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Jcyg":
                m_Jcyg = widget.widgetGo.GetComponent<TweenAlpha>();
                break;
        }
    }
    /// <summary>
    /// Text for a slot's upper label. It is empty once the stage is received, and otherwise it is
    /// language string 66112 formatted with the stage's required level, followed by a newline.
    /// </summary>
    public string getReciveContent( int index)
    {
        if (mMsg.item[index].received)
        {
            return string.Empty;
        }
        GameRolePlayer mainPlayer = RoleCharacter.GetInstance().RolePlayer;
        string msg = string.Format(ManualLangCommon.GetString(66112), mMsg.item[index].roleLevel);
        string levelStr = string.Format("{0}{1}", msg, "\n");
        return levelStr;
    }
    /// <summary>
    /// Text for a slot's lower label: the server's condition text, or an empty string once the
    /// stage is received.
    /// </summary>
    public string getReciveContentxia(int index)
    {
        if (mMsg.item[index].received)
        {
            return string.Empty;
        }
        GameRolePlayer mainPlayer = RoleCharacter.GetInstance().RolePlayer;
       
        string msg = mMsg.item[index].condition ;
        return   msg;
    }
    #endregion

    #region 点击事件

    /// <summary>
    /// Builds the preview model from mMsg.shapeItem. A bipId of 0 falls back to the player's
    /// MainBipId. The previous preview unit is removed first, so repeated calls from RePaint
    /// replace the model rather than adding units.
    /// </summary>
    public void Load3DCharacter()
    {
        GameRolePlayer mainPlayer = RoleCharacter.GetInstance().RolePlayer;
        string defBipId = mainPlayer.ViewData.MainBipId;
        m_modlename.text =mMsg.title;
        SpriteProtoData roleProtoData = SpriteProtoData.Create((mMsg.shapeItem.bipId==0)?defBipId:mMsg.shapeItem.bipId.ToString(), mMsg.shapeItem.items, false);


        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }

        // Whether the shape has wings or weapons decides both which proto data is used and how far
        // the model is offset below.
        bool hasWing = false;
        if (roleProtoData.bodypartDic.ContainsKey("Wing"))
        {
            hasWing = true;
        }
        bool hasWea = false;
        if (roleProtoData.bodypartDic.ContainsKey("L_Weapon") || roleProtoData.bodypartDic.ContainsKey("R_Weapon"))
        {
            hasWea = true;
        }

        #region 角色形象预览移动调整

        // With wings or weapons, a fresh role proto data is filled from shapeItem.items, where a
        // later entry with the same partType overwrites an earlier one. Otherwise the data created
        // above is used.
        if (hasWing)
        {
            SpriteProtoData sp = SpriteProtoData.CreateRoleProtoData(false);
            for (int i = 0; i < mMsg.shapeItem.items.Count; i++)
            {
                sp.bodypartDic[mMsg.shapeItem.items[i].partType] = mMsg.shapeItem.items[i].id.ToString();
            }
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(sp);
        }
        else if (hasWea)
        {
            SpriteProtoData sp = SpriteProtoData.CreateRoleProtoData(false);
            for (int i = 0; i < mMsg.shapeItem.items.Count; i++)
            {
                sp.bodypartDic[mMsg.shapeItem.items[i].partType] = mMsg.shapeItem.items[i].id.ToString();
            }
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(sp);
        }
        else
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(roleProtoData);
        }
        #endregion
        txChar.Enable();

        modelTexture.mainTexture = txChar.texture;
        // The vector is subtracted, so the negative y moves the model up. With wings it rises 0.4
        // and moves 46.2 on z. With weapons it rises 0.3 and moves 46.2. With neither it rises 0.3
        // and moves 47.
        if (hasWing)
        {
            txChar.model.transform.position -= new Vector3(0, -0.4f, 46.2f);
        }
        else if (hasWea)
        {
            txChar.model.transform.position -= new Vector3(0, -0.3f, 46.2f);
        }
        else
        {
            txChar.model.transform.position -= new Vector3(0, -0.3f, 47f);
        }
        // shapeItem.scale is a percentage: 100 gives 1.0 and 150 gives 1.5.
        txChar.model.SetModelScale(mMsg.shapeItem.scale / 100f);

        RenderTextureUnit renderUnit = RenderTextureMngr.Instance().Get(txChar.Name);
        // Switches the preview camera to perspective with a 25-degree field of view. The rotate
        // helper is then aimed at the model and starts at 165 degrees.
        renderUnit.camera.orthographic = false;
        renderUnit.camera.fieldOfView = 25.0f;


        characterRotate.target = txChar.model.transform;
        characterRotate.SetPerspectiveRotate();
        characterRotate.SetRotate(165, 0);
    }
    /// <summary>
    /// Unloads any video, stops the tween and releases the preview render unit before the panel
    /// closes, so the unit does not stay registered after the panel is gone.
    /// </summary>
    public void OnClickClose()
    {
        if (mid != null)
        {
            mid.UnLoad();
        }
        m_Jcyg.enabled = false;
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
        SelfClose();
    }

    public void OnClickVideoClose()
    {
        mid.Stop();
        mVideoWin.gameObject.SetActive(false);
    }
    /// <summary>
    /// Sends claim request 1762 with id 0, whereas grid items send their own stage id.
    /// </summary>
    public void OnClickExchange()
    {
        C1762_GameNoticeReceiveReqMessage _msg = new C1762_GameNoticeReceiveReqMessage();
        _msg.id = 0;
        Notification msg = GameServerHelper.GetInstance().GetMessage(1762);
        msg.SetData<C1762_GameNoticeReceiveReqMessage>(_msg);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    /// <summary>
    /// Forces stage i to not accomplished when stage i-1 is neither accomplished nor received. The
    /// loop runs forward and reads the already adjusted flag, so one break spreads down the chain.
    /// For example, accomplish flags [F,T,T] with nothing received become [F,F,F]. The message is
    /// changed in place and returned.
    /// </summary>
    private C1761_GameNoticePanelRespMessage SetGameNoticePanelMsg(C1761_GameNoticePanelRespMessage msg)
    {
        List<GameNoticePanelStageItem> items = msg.item;
        for (int i = 0; i < items.Count; i++)
        {
            if (i > 0)
            {
                if (!items[i - 1].accomplish && !items[i - 1].received)
                {
                    items[i].accomplish = false;
                }
            }
        }
        return msg;
    }

    #endregion

    #region 功能以及与服务器交互
    /// <summary>
    /// Handles a fresh 1761 reply. It replaces the whole message, reapplies the chain rule, and
    /// clears the container before refilling it so that old entries do not remain.
    /// </summary>
    public void UpUIData(object param)
    {
        mMsg = param as C1761_GameNoticePanelRespMessage;
        mMsg = SetGameNoticePanelMsg(mMsg);
        List<GameNoticePanelStageItem> items = mMsg.item;
        mContain.container.ClearContents();
        mContain.SetContents(items.ToArray());
        RePaint();
    }
    /// <summary>
    /// Handles a 1762 reply by marking received every stage whose id is not greater than the
    /// returned id. For example, with ids 1 to 5 and a returned id of 3, stages 1 to 3 become
    /// received. items is the same list as mMsg.item, so both assignments write the same object.
    /// </summary>
    public void Receive(object param)
    {
        C1762_GameNoticeReceiveRespMessage msg = param as C1762_GameNoticeReceiveRespMessage;
        List<GameNoticePanelStageItem> items = mMsg.item;
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].id <= msg.id)
            {
                items[i].received = true;
                mMsg.item[i].received = true;
            }
        }
        mContain.container.ClearContents();
        mContain.SetContents(items.ToArray());
        // When the last stage is the one claimed, a new 1761 request is sent and its reply
        // repaints through UpUIData. Otherwise the panel repaints now.
        if (msg.id == items[items.Count - 1].id)
        {
            C1761_GameNoticePanelReqMessage msgg = new C1761_GameNoticePanelReqMessage();
            Notification msgText = GameServerHelper.GetInstance().GetMessage(1761);
            msgText.SetData<C1761_GameNoticePanelReqMessage>(msgg);
            GameServerHelper.GetInstance().SendMessage(msgText);
        }
        else
        {
            RePaint();
        }
    }
    public void Refresh(object param)
    {
        if (param != null)
        {
            // Stored in mMsg1761, which is separate from the mMsg that RePaint and the claim
            // handlers read.
            mMsg1761 = param as C1761_GameNoticePanelRespMessage;

        }
    }
    #endregion


    #region 界面重绘
    /// <summary>
    /// Sets the title from goal and finds the first unreceived stage for the receive-info line,
    /// which uses language string 470. It then lights or grays the five slots in order. mMsg.item
    /// must hold at least five stages, because slots 0 to 4 are indexed directly.
    /// </summary>
    public void RePaint()
    {
        Title.text = mMsg.goal.ToString();
        int index = -1;
        for (int i = 0; i < mMsg.item.Count; i++)
        {
            if (mMsg.item[i].received == false)
            {
                index = i;
                break;
            }
        }
        // Rebuilds the 3D preview on every repaint.
        Load3DCharacter();
        mReceiveInfo.text =string.Format(ManualLangCommon.GetString(470), mMsg.item[index].roleLevel);
        GameRolePlayer mainPlayer = RoleCharacter.GetInstance().RolePlayer;
        // A lit slot shows color and starts the effect; an unlit one is grayed and its effect
        // stops. For example, at level 30 with required levels [10,20,40,…] and every stage
        // accomplished, slots 0 and 1 are lit and slot 2 is gray. Slots 3 and 4 then stay gray
        // through the IsShowRed chain unless their stages are already received.
        if (mMsg.item[0].received || (mainPlayer.Level >= mMsg.item[0].roleLevel && mMsg.item[0].accomplish))
        {
            IsShowRed[0] = true;
            ColorUtils.GraySprite(mRoleImage0, false);
            ReqRequestData(ref mRoleEffec0, mRoleImage0.gameObject, true);
        }
        else
        {
            IsShowRed[0] = false;
            ColorUtils.GraySprite(mRoleImage0, true);
            ReqRequestData(ref mRoleEffec0, mRoleImage0.gameObject, false);
        }

        if ((mainPlayer.Level >= mMsg.item[1].roleLevel && mMsg.item[1].accomplish && IsShowRed[0]) || mMsg.item[1].received)
        {
            IsShowRed[1] = true;
            ColorUtils.GraySprite(mRoleImage1, false);
            ReqRequestData(ref mRoleEffec1, mRoleImage1.gameObject, true);
        }
        else
        {
            IsShowRed[1] = false;
            ColorUtils.GraySprite(mRoleImage1, true);
            ReqRequestData(ref mRoleEffec1, mRoleImage1.gameObject, false);
        }
        if ((mainPlayer.Level >= mMsg.item[2].roleLevel && mMsg.item[2].accomplish && IsShowRed[1]) || mMsg.item[2].received)
        {
            IsShowRed[2] = true;
            ColorUtils.GraySprite(mRoleImage2, false);
            ReqRequestData(ref mRoleEffec2, mRoleImage2.gameObject, true);
        }
        else
        {
            IsShowRed[2] = false;
            ColorUtils.GraySprite(mRoleImage2, true);
            ReqRequestData(ref mRoleEffec2, mRoleImage2.gameObject, false);
        }
        if ((mainPlayer.Level >= mMsg.item[3].roleLevel && mMsg.item[3].accomplish && IsShowRed[2]) || mMsg.item[3].received)
        {
            IsShowRed[3] = true;
            ColorUtils.GraySprite(mRoleImage3, false);
            ReqRequestData(ref mRoleEffec3, mRoleImage3.gameObject, true);
        }
        else
        {
            IsShowRed[3] = false;
            ColorUtils.GraySprite(mRoleImage3, true);
            ReqRequestData(ref mRoleEffec3, mRoleImage3.gameObject, false);
        }
        if ((mainPlayer.Level >= mMsg.item[4].roleLevel && mMsg.item[4].accomplish && IsShowRed[3]) || mMsg.item[4].received)
        {
            IsShowRed[4] = true;
            ColorUtils.GraySprite(mRoleImage4, false);
            ReqRequestData(ref mRoleEffec4, mRoleImage4.gameObject, true);
        }
        else
        {
            IsShowRed[4] = false;
            ColorUtils.GraySprite(mRoleImage4, true);
            ReqRequestData(ref mRoleEffec4, mRoleImage4.gameObject, false);
        }

        mRoleLabel0.text = getReciveContent(0);
        mRoleLabel1.text = getReciveContent(1);
        mRoleLabel2.text = getReciveContent(2);
        mRoleLabel3.text = getReciveContent(3);
        mRoleLabel4.text = getReciveContent(4);
        mRoleLabel00.text = getReciveContentxia(0);
        mRoleLabel11.text = getReciveContentxia(1);
        mRoleLabel22.text = getReciveContentxia(2);
        mRoleLabel33.text = getReciveContentxia(3);
        mRoleLabel44.text = getReciveContentxia(4);
    }
    #endregion


    /// <summary>
    /// Starts effect 23316 on EffectObj when isOpen is true and no proxy is given. When a proxy is
    /// given and isOpen is false, it is stopped instead.
    /// </summary>
    public void ReqRequestData(ref ParticleEffectProxy effectProxy, GameObject EffectObj, bool isOpen)
    {
        // The ref parameter stores the new proxy in the caller's field, so a second call with
        // isOpen true does not start another effect. A repeated call with isOpen false does
        // nothing once the field is null.
        if (effectProxy == null && isOpen)
        {
            effectProxy = new ParticleEffectProxy(EffectObj);
            effectProxy.SetAttachToPanel(true);
            effectProxy.SetScale(1);
            effectProxy.Play(23316.ToString(), false);
        }
        else if (effectProxy != null && !isOpen)
        {
            effectProxy.Stop();
            effectProxy = null;
        }
    }
    #region gamenoticeitem
    /// <summary>
    /// Container entry for one stage, showing its first reward and a locked, claimable or claimed
    /// mark.
    /// </summary>
    public class GameNoticeGoodsItem : ASUIItemBase
    {
        UILabel numLabel;
        UISprite qualityFrame;
        UIIcon icon;
        UISprite mLock;
        UISprite mRedPoint;
        UISprite mLingqu;
        UISprite mChip;
        public GameObject mEffect;
        public ItemCell goodsData;
        public GameNoticePanelStageItem gameNoticeItem;

        #region 初始化ui控件
        public override void OnPostWidgetAssemble(WidgetBase widget)
        {
            base.OnPostWidgetAssemble(widget);

            switch (widget.widgetGo.name)
            {
                case "Quality":
                    qualityFrame = (widget as SUISpriteWidget).sprite;
                    break;
                case "Icon":
                    icon = widget.widgetGo.GetComponent<UIIcon>();
                    break;
                case "Name":
                    break;
                case "Level":
                    break;
                case "Lock":
                    mLock = (widget as SUISpriteWidget).sprite;
                    break;
                case "Count":
                    numLabel = (widget as SUILableWidget).lable;
                    break;
                case "EFFECT":
                    mEffect = widget.widgetGo;
                    break;
                case "RedPoint":
                    mRedPoint = (widget as SUISpriteWidget).sprite;
                    break;
                case "lingqu":
                    mLingqu = (widget as SUISpriteWidget).sprite;
                    break;
                case "Chip":
                    mChip = widget.widgetGo.GetComponent<UISprite>();
                    break;

            }
        }
        #endregion

        #region 填充数据
        public override void SetContentImpl(object content)
        {
            gameNoticeItem = content as GameNoticePanelStageItem;
            // The reward shown is the first goods entry, or the first token when there are no
            // goods.
            if (gameNoticeItem.rewardItem.goodses.Count > 0)
            {
                goodsData = CommonTools.GetItemCell(gameNoticeItem.rewardItem.goodses[0]);
            }
            else
            {
                goodsData = CommonTools.GetItemCellForTokenType(gameNoticeItem.rewardItem.tokens[0].type, gameNoticeItem.rewardItem.tokens[0].num);
            }
            GameRolePlayer mainPlayer = RoleCharacter.GetInstance().RolePlayer;
            // && binds tighter than ||, so a received stage alone makes the entry unlocked.
            // Accomplish has already been chained by SetGameNoticePanelMsg before the content
            // arrives here.
            if (mainPlayer.Level >= gameNoticeItem.roleLevel && gameNoticeItem.accomplish || gameNoticeItem.received)
            {
                mLock.gameObject.SetActive(false);
                if (!gameNoticeItem.received)
                {
                    mRedPoint.gameObject.SetActive(true);
                    mLingqu.gameObject.SetActive(false);
                }
                else
                {
                    mLingqu.gameObject.SetActive(true);
                    mRedPoint.gameObject.SetActive(false);
                }
            }
            else
            {
                mRedPoint.gameObject.SetActive(false);
                mLock.gameObject.SetActive(true);
                mLingqu.gameObject.SetActive(false);
            }
            icon.IconID = goodsData.data.imageId;
            CommonTools.SetQuality(qualityFrame, goodsData.data.qualityType);
            CommonTools.SetGoodsEffect(mEffect, goodsData.data.effectId);
            // The count is formatted with CommonTools.GetChineseAmount.
            numLabel.text = CommonTools.GetChineseAmount(goodsData.count);
            CommonTools.SetChipFlag(mChip, goodsData);

        }
        #endregion

        #region 清空数据
        public override void ClearContent()
        {
            base.ClearContent();
        }
        #endregion

        #region 调用回收
        public override void OnRemove()
        {
            base.OnRemove();

        }
        #endregion

        #region update
        void Update()
        {

        }
        #endregion

        public void OnGridClick()
        {
            GameRolePlayer mainPlayer = RoleCharacter.GetInstance().RolePlayer;
            // A locked or already received stage only opens the reward tips. Otherwise a 1762
            // claim is sent with this stage's id, and its reply reaches GameNoticeUI.Receive
            // through the module.
            if (gameNoticeItem.roleLevel > mainPlayer.Level || !gameNoticeItem.accomplish || gameNoticeItem.received)
            {
                TipsUtils.OpenTips(TipsSource.None, goodsData);
            }
            else
            {
                C1762_GameNoticeReceiveReqMessage _msg = new C1762_GameNoticeReceiveReqMessage();
                _msg.id = gameNoticeItem.id;
                Notification msg = GameServerHelper.GetInstance().GetMessage(1762);
                msg.SetData<C1762_GameNoticeReceiveReqMessage>(_msg);
                GameServerHelper.GetInstance().SendMessage(msg);
            }
        }
    }
    #endregion
}
