/*
 * A full-screen panel for a gameplay achievement notice carried by a C1780 message. OnStart hides
 * the other UI, fills the name, description, reward texts and progress bar, and builds a 3D
 * preview of the reward shape. OnOpenComplete hooks the first open guide step to the button. The
 * button either just closes, when the goal is unmet, or sends a 1783 receive request and closes.
 * Load3DCharacter builds sprite data and hands it to its overload, which creates or updates the
 * render-texture preview and applies the per-type size, camera and offset.
 */
using System.Collections.Generic;
using UnityEngine;

public class TaskAchieveUI : ASteinUIBase
{
    private UITexture mModelTexture;
    private UI3DCharacterRotate mCharacterRotate;
    private UIRenderPreviewModel mTxChar;

    private ContainerWidget mContain;

    private UILabel mNameLabel;
    private UILabel mNumLabel;
    private GameObject mReach;
    private UILabel mDescLabel;
    private UILabel mGetNameLabel;
    private UILabel mGetName2Label;
    private UIProgressBar mBar;
    private UILabel mBtnLabel;
    private GameObject mBtn;

    private GameObject mSkillPanel;


    ProtoPartner.PartnerBaseItem mFellowItem;
    ProtoAnqi.AnqiDataItem mAnQiItem;
    ProtoMount.C0754_MountShapeActivateRespMessage mMountItem;
    ProtoWing.C0445_WingShapeActivateRespMessage mWingActiveItem;
    ProtoGodWeapon.GodWeaponShapeItem mGodWeaponItem;
    ProtoShapeShifting.ShapeShiftingItem mSoul;
    ProtoGamePlay.C1780_GamePlayNotifyMessage mMsg1780;


    /// <summary>
    /// Type codes pick the animation, texture size, camera and model offset in Load3DCharacter;
    /// OnStart only ever passes TYPE_GODWEAPON or TYPE_NORMAL.
    /// </summary>
    public const int TYPE_NORMAL = 0;
    public const int TYPE_SOUL = 1;
    public const int TYPE_MOUNT = 2;
    public const int TYPE_GODWEAPON = 3;
    public const int TYPE_WING = 4;
    public const int TYPE_FELLOW = 5;
    public const int TYPE_FAQI = 6;
    public const int TYPE_FASION = 7;

    private static Dictionary<string, int> widgetIds;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "model_texture":
                {
                    mModelTexture = widget.widgetGo.GetComponent<UITexture>();
                    break;
                }
            case "CharactorRotate":
                {
                    // Adds a new rotation controller; Load3DCharacter later points it at the
                    // preview model and sets its angle.
                    mCharacterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                    break;
                }
            case "Contain":
                mContain = widget as ContainerWidget;
                // Loads the cell prefab, ensures it carries TaskAchieveSkillTemplate, and stamps
                // the module ID on it before the container uses it as its item prefab.
                TaskAchieveSkillTemplate template = SteinGeneralUtils.EnsureComponent<TaskAchieveSkillTemplate>(this.Module.LoadGameObject("TaskAchieveSkillTemplate"));
                template._moduleId = this.Module.ModuleID;
                mContain.SetPrefab(template);
                break;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Num":
                mNumLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Reach":
                mReach = widget.widgetGo;
                break;
            case "Desc":
                mDescLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GetName":
                mGetNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GetName2":
                mGetName2Label = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Bar":
                mBar = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "BtnLabel":
                mBtnLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Btn":
                mBtn = widget.widgetGo;
                break;
            case "Skill":
                mSkillPanel = widget.widgetGo;
                break;
        }
    }
    protected  override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    public override void OnStart(object param = null)
    {
        // Hides the other UI while this panel is up; OnCloseComplete shows it again.
        CommonTools.ShowOrHideUI(false);
        mMsg1780 = param as ProtoGamePlay.C1780_GamePlayNotifyMessage;

        mNameLabel.text = mMsg1780.name;
        mDescLabel.text = mMsg1780.detail;

        // rewardDetail2 goes to the GetName label and rewardDetail to GetName2.
        mGetNameLabel.text = mMsg1780.rewardDetail2;
        mGetName2Label.text = mMsg1780.rewardDetail;

        // panelScale is a percentage, so 150 becomes a model scale of 1.5. Multiplying by 1f
        // forces float division, so 50 gives 0.5 rather than 0.
        Load3DCharacter(mMsg1780.shapeItem.bipId, mMsg1780.shapeItem.items, mMsg1780.panelScale * 1f / 100, mMsg1780.angle, mMsg1780.type == TYPE_GODWEAPON ? TYPE_GODWEAPON : TYPE_NORMAL);
        mSkillPanel.SetActive(false);


        // The float multiply keeps the fraction: 3 of 5 gives 0.6 on the bar and the text "3/5".
        mBar.value = mMsg1780.curNum*1f/ mMsg1780.maxNum;
        UILabel val = mBar.transform.Find("Value").GetComponent<UILabel>();
        val.text = mMsg1780.curNum + "/" + mMsg1780.maxNum;

        // A positive remainder shows how many are left, using string 53019, and hides Reach. Zero
        // or less, including curNum above maxNum, hides the count, shows Reach and swaps the
        // button text.
        int num = mMsg1780.maxNum - mMsg1780.curNum;
        if (num > 0)
        { 
            mNumLabel.gameObject.SetActive(true);
            mNumLabel.text = string.Format(ManualLangCommon.GetString(53019), num);
            mBtnLabel.text = ManualLangCommon.GetString(23206);
            mReach.SetActive(false);
        }
        else
        {
            mNumLabel.gameObject.SetActive(false);
            mBtnLabel.text = ManualLangCommon.GetString(73013);
            mReach.SetActive(true);
        }
    }
    public override void OnOpenBegin()
    {


    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        CheckGuide();
    }
    /// <summary>
    /// Checks step 1 of guides 10025, 2034, 3012 and 10041 in that order. Only the first open one
    /// is hooked to mBtn, and each hook runs OnClickActive when tapped; guide 2034 also notifies
    /// the RoleHead module.
    /// </summary>
    public void CheckGuide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10025, 1))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(
                mBtn, OnClickActive,
                10025, 1);
            return;

        }


        if (PlayerGuideManager.GetInstance().GuideIsOpen(2034, 1))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(
                mBtn,
                () => {
                    OnClickActive();
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.NewPlayerGuide, 2034);
                },
                2034, 1);
            return;
        }
        if (PlayerGuideManager.GetInstance().GuideIsOpen(3012, 1))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(
                mBtn, OnClickActive,
                3012, 1);
            return;
        }

        if (PlayerGuideManager.GetInstance().GuideIsOpen(10041, 1))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(
                            mBtn,
                            () => {
                                OnClickActive();
                            },
                            10041, 1);
            return;
        }
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        CommonTools.ShowOrHideUI(true);

        // Frees the render texture unit and clears mTxChar, so the next open goes through the
        // creation branch of Load3DCharacter again.
        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }

        // When step 2 of guide 10025 is open, the guide is handed back to the RoleHead module
        // after closing.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10025, 2))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.NewPlayerGuide, 10025);
            return;
        }


    }
    public override void OnStop(object param = null)
    {

    }

    public void OnClickClose()
    {
        SelfClose();
    }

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

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }
    /// <summary>
    /// Builds the sprite data for the preview and passes it to the other overload with the zoom,
    /// angle and type unchanged.
    /// </summary>
    private void Load3DCharacter(int bipId, List<ProtoCommon.RoleOutwardItem> items, float zoom, int angle = 0, int type =TYPE_NORMAL)
    {
        SpriteProtoData mData = null;

        // For wings, or when no positive bipId is given, the player's own role data is the base
        // and items[0].id is set as the Wing part, so items needs at least one entry.
        if (type == TYPE_WING || bipId <= 0)
        {
            int id = items[0].id;
            mData = SpriteProtoData.CreateRoleProtoData(false);
            // The Wing key may already exist in the player's data, so it is overwritten rather
            // than added twice.
            if (mData.bodypartDic.ContainsKey("Wing"))
            {
                mData.bodypartDic["Wing"] = id.ToString();
            }
            else
            {
                mData.bodypartDic.Add("Wing", id.ToString());
            }
        }
        else
        {
            mData = SpriteProtoData.Create(bipId.ToString(), items, false);
        }

        for (int i = 0; i < items.Count; i++)
        {
            // Only part types already in the dictionary are overwritten, with the replaced view ID
            // plus "_" plus the shade. An item with id 100 and shade 2 becomes "100_2", or "200_2"
            // if RoleViewReplace maps 100 to 200.
            if (mData.bodypartDic.ContainsKey(items[i].partType))
            {
                mData.bodypartDic[items[i].partType] = RoleViewReplace.GetInstance().GetReplaceRoleViewID(items[i].id) + "_" + items[i].shadeId;
            }
        }
        Load3DCharacter(mData, zoom, angle, type);
    }

    /// <summary>
    /// Creates the preview only when none exists and applies the type's animation, texture size,
    /// camera and offset at that point. A later call reuses the model and swaps its view instead.
    /// Scale, rotation target and angle are applied on every call.
    /// </summary>
    private void Load3DCharacter(SpriteProtoData pProtoData, float zoom, int angle,int type )
    {

        if (mTxChar == null)
        {
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(pProtoData);
            mTxChar.Enable();
            //播放动画
            switch (type)
            {
                case TYPE_FELLOW:
                    mTxChar.model.PlayerRest();
                    break;
                case TYPE_GODWEAPON:
                    mTxChar.model.PlayerActionWithStr("wuqixuanzhuan", 0, 1);
                    break;
                default:
                    mTxChar.model.AnimIdle();
                    break;
            }

            // The position is reset first so that only the mount case ends up raised by 70. Types
            // with no size case keep the texture's current width and height.
            mModelTexture.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            //位置
            switch (type)
            {
                case TYPE_NORMAL:
                    mModelTexture.width = 600;
					mModelTexture.height = 600;
                    break;
                case TYPE_MOUNT:
                    mModelTexture.width = 720;
                    mModelTexture.height = 720;
                    mModelTexture.gameObject.transform.localPosition = new Vector3(0, 70, 0);
                    break;
                case TYPE_WING:
                    mModelTexture.width = 800;
                    mModelTexture.height = 800;
                    break;
                case TYPE_SOUL:
                case TYPE_FAQI:
                    mModelTexture.width = 500;
                    mModelTexture.height = 500;
                    break;
            }           
            mModelTexture.mainTexture = mTxChar.texture;
            RenderTextureUnit unit3 = RenderTextureMngr.Instance().Get(mTxChar.Name);

            unit3.camera.orthographic = false;
            switch (type)
            {
                case TYPE_NORMAL:
                    unit3.camera.fieldOfView = 37;
                    // Adding (0, 0.36, -47) is the same move the soul case makes by subtracting
                    // (0, -0.36, 47).
                    mTxChar.model.transform.position +=  new Vector3(0, 0.36f, -47);
                    break;
                case TYPE_MOUNT:
                    unit3.camera.fieldOfView = 37;
                    mTxChar.model.transform.position -= new Vector3(0.1f, -0, 45.5f);
                    break;
                case TYPE_GODWEAPON:
                    unit3.camera.fieldOfView = 37;
                    // Careers 0 to 5 each get their own offset. Any other career leaves the
                    // position unmoved, though the field of view is already set to 37.
                    switch (RoleCharacter.GetInstance().RolePlayer.Career)
                    {
                        //tanke -1.0  44.3
                        //maoxian -0.8  47.8
                        //sheshou   -0.92   46.84
                        //shenshi  -0.65   46.3
                        case 0:
                            mTxChar.model.transform.position -= new Vector3(0, -1.0f, 44.3f);
                            break;
                        case 1:
                            mTxChar.model.transform.position -= new Vector3(0, -0.8f, 47.8f);
                            break;
                        case 2:
                            mTxChar.model.transform.position -= new Vector3(0, -0.92f, 46.84f);
                            break;
                        case 3:
                            mTxChar.model.transform.position -= new Vector3(0, -0.65f, 46.3f);
                            break;
                        case 4:
                            mTxChar.model.transform.position -= new Vector3(0, -0.65f, 44.3f);
                            break;
                        case 5:
                            mTxChar.model.transform.position -= new Vector3(0, -1f, 44.3f);
                            break;
                    }
                    break;
                case TYPE_WING:
                    unit3.camera.fieldOfView = 37;
                    mTxChar.model.transform.position -= new Vector3(0, 0, 44f);
                    break;
                case TYPE_FAQI:
                    // The narrower 23 degree view, against 37 for the other types, makes the model
                    // fill more of the texture.
                    unit3.camera.fieldOfView = 23;
                    mTxChar.model.transform.position -= new Vector3(0, 0, 44f);
                    break;
                case TYPE_FELLOW:
                    unit3.camera.fieldOfView = 37;
                    mTxChar.model.transform.position -= new Vector3(0, -0.56f-mFellowItem.y/100f, 47.3f);
                    break;
                case TYPE_SOUL:
                    unit3.camera.fieldOfView = 37;
                    unit3.camera.orthographic = false;
                    mTxChar.model.transform.position -= new Vector3(0, -0.36f, 47);
                    break;
            }
        }
        else
        {
            // On reuse only the idle animation runs, so the type-specific animations above play
            // only when the preview is first created.
            mTxChar.model.AnimIdle();
            mTxChar.ChangeView(pProtoData.bipResName, pProtoData.bodypartDic);

        }
        // zoom carries the scale derived from panelScale in OnStart.
        mTxChar.model.SetModelScale(zoom);
        mCharacterRotate.target = mTxChar.model.transform;
        mCharacterRotate.SetPerspectiveRotate();

        // Mounts get a fixed 138 degree yaw. Every other type is turned by the controller to angle
        // plus 180, so an angle of 0 shows it at 180.
        if (type == TYPE_MOUNT)
        {
            mTxChar.model.transform.rotation = Quaternion.Euler(new Vector3(0.0f, 138, 0f));
        }
        else
        {
            mCharacterRotate.SetRotate(angle + 180, 0);
        }
    }

    /// <summary>
    /// If the goal is not reached, the panel just closes. Otherwise it sends an empty C1783 request
    /// through notification 1783 and closes. The guide hooks in CheckGuide also call this.
    /// </summary>
    public void OnClickActive()
    {
        if (mMsg1780.maxNum - mMsg1780.curNum > 0)
        {
            SelfClose();
            return;
        }
        var msg = new ProtoGamePlay.C1783_GamePlayReceiveReqMessage();
        Albenor.Commons.Network.Notification ntf = GameServerHelper.GetInstance().GetMessage(1783);
        ntf.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(ntf);
        SelfClose();
    }


}
