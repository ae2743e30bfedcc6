/*
 * Shows another player's profile screen from a look-role response message. OnStart stores the
 * message and builds fixed-slot equipment and gold-body cell lists. OnOpenComplete then renders
 * the 3D model and fills the equipment grid, the hidden-weapon and god-weapon panels, light
 * levels, name, power, info lines, VIP tag and both portrait images. One grid serves two pages,
 * switched by OnClickEquip and OnClickGoldBody, and after every reposition its items are moved to
 * fixed coordinates by slot index. Closing releases the preview unit and the grid subscription,
 * and stopping disposes the picture loader.
 */
using UnityEngine;
using ProtoLook;
using System.Collections.Generic;
using Albenor;

public class LookOtherRoleUI : ASteinUIBase
{
    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }
    public override int[] BackBgUI { get { return new int[] { 31, 0 }; } }


    ContainerWidget mEquipmenContainer;
    private UILabel mRoleNameLabel;
    private UILabel mPowerLabel;
    private UITexture mRoleTexture;
    private UI3DCharacterRotate mCharacterRotate;
    private UIRenderPreviewModel mTxChar;
    private GameObject lightUp1;//要素灯光
    private GameObject lightUp2;//武魂灯光

    private ContainerWidget mInfoContain;
    private UISprite mCampIcon;
    private UILabel mCampName;
    private UIIcon mRoleIcon; //头像
    private GameObject mAnQiPanel;
    private GameObject mGodWeaponPanel;
    private GameObject mRoleBtn;
    private AvatarComponent mRolePicture;                                //角色自拍
    private UITexture playerMainTexture;                                //玩家显示自拍
    private UIIcon playerHeadIcon;                                    //玩家显示图标
    private GameObject mPhotoLabel;                                    //添加照片四个字
    private UILabel mVipLabel;
    private ProtoLook.C1510_LookRoleRespMessage mMsg1510;
    /// <summary>
    /// Slot counts: equipment uses slots 0–11 and gold body uses slots 0–9. They bound the fill
    /// loops in InitEquip.
    /// </summary>
    const int EQUIP_COUNT = 12;
    const int GOLDBODY_COUNT = 10;

    /// <summary>
    /// After InitEquip each list holds exactly one cell per slot, in slot order. Slots with no item
    /// hold a cell with null data.
    /// </summary>
    List<EquipmentCell> mEquipCellList = new List<EquipmentCell>();
    List<EquipmentCell> mGoldBodyCellList = new List<EquipmentCell>();

    /// <summary>
    /// Binds child widgets by GameObject name. The rotate component is added rather than looked up.
    /// The default head icon is found as the sibling named DefaultHead of the main texture.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "name_label":
                mRoleNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "fight_power_label":
                mPowerLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "model_texture":
                mRoleTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "character_rotate":
                mCharacterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "InfoContain":
                mInfoContain = widget as ContainerWidget;
                break;
            case "lightUpObj1":
                lightUp1 = widget.widgetGo;
                break;
            case "lightUpObj2":
                lightUp2 = widget.widgetGo;
                break;
            case "role":
                mRoleIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "equipment_container":
                mEquipmenContainer = widget as ContainerWidget;
                break;
            case "plyerMianTexture":
                playerMainTexture = widget.GetComponent<UITexture>();
                playerHeadIcon = widget.widgetGo.transform.parent.Find("DefaultHead").gameObject.EnsureComponent<UIIcon>();
                break;
            case "photoLabel":
                mPhotoLabel = widget.widgetGo;
                break;
            case "AnQi":
                mAnQiPanel = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickAnQi;
                break;
            case "GodWeapon":
                mGodWeaponPanel = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickGodWeapon;
                break;
            case "vip":
                mVipLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CampIcon":
                mCampIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Camp":
                mCampName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MsdkIcon":
                mMsdkIcon = widget.widgetGo;
                break;
        }
    }

    /// <summary>
    /// OnOpenComplete relies on the message and cell lists set here. A null param returns early and
    /// leaves them unset.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (param == null)
            return;

        mMsg1510 = param as ProtoLook.C1510_LookRoleRespMessage;
        if (!string.IsNullOrEmpty(mMsg1510.largetHeadIconURL))
        {
            // Records the large head image URL in ThumbService, keyed by the target's id.
            ThumbService.SetRoleToUrlDic(mMsg1510.targetId.ToString(), mMsg1510.largetHeadIconURL);
        }
        // The shared player id is filled only when it is 0. A nonzero id set elsewhere is kept,
        // and RoleIconOrPicture and PlayerPicture load pictures for that id.
        if (PlayerOperationInfo.GetInstance().m_pID == 0)
        {
            PlayerOperationInfo.GetInstance().m_pID = mMsg1510.targetId;
        }
        InitEquip();
    }


    public override void OnOpenBegin()
    {

    }

    /// <summary>
    /// SetEquipmentData(true) opens the screen on the equipment page; the gold-body page appears
    /// only after OnClickGoldBody.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        LoadRoleCharacter();
        SetEquipmentData(true);
        RefreshFaqi();
        RefreshGodWeapon();
        UpdateLightLevel();
        // The level is formatted into language string 50001, and the role name is appended after
        // two spaces.
        mRoleNameLabel.text = string.Format(ManualLangCommon.GetString(50001), mMsg1510.level) + "  " + mMsg1510.roleName;
        mPowerLabel.text = mMsg1510.battleScore.ToString();
        // Puts the career line in front of the message's info rows before the list is handed to
        // the info container.
        mMsg1510.infos.Insert(0, string.Format(ManualLangCommon.GetString(54010), CommonTools.GetCareerName(mMsg1510.careerType)));
        mInfoContain.SetContents(mMsg1510.infos.ToArray());
        mInfoContain.container.Reposition();
        RoleIconOrPicture();
        PlayerPicture();
        // Subscribed here and removed in OnCloseComplete, so slot clicks reach OnClickGrid only
        // while the screen is open.
        mEquipmenContainer.container.OnItemEvent += OnClickGrid;
        // A VIP level of 4 shows "V4"; a level of 0 or below hides the label.
        if (mMsg1510.vipLevel > 0)
        {
            mVipLabel.gameObject.SetActive(true);
            mVipLabel.text = "V" + mMsg1510.vipLevel;
        }
        else
        {
            mVipLabel.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Removing the preview unit and clearing mTxChar makes the next LoadRoleCharacter create a new
    /// model. Without this it would call ChangeView on the released unit.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
        mEquipmenContainer.container.OnItemEvent -= OnClickGrid;
    }

    /// <summary>
    /// Disposes the ThumbService created in PlayerPicture, if one was created.
    /// </summary>
    public override void OnStop(object param = null)
    {
        if (loader != null)
        {
            loader.Dispose();
        }

    }


    /// <summary>
    /// Sets the item prefabs for both containers. The onReposition hook means every Reposition ends
    /// in SetEquipmentItemPos, which overrides the grid layout with fixed per-slot positions.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        LookOtherEquipItem lEquipItem = Module.LoadGameObject("LOOKOTHER_EQUIP_ITEM").EnsureComponent<LookOtherEquipItem>();
        mEquipmenContainer.SetPrefab(lEquipItem);
        UIGrid uiGrid = mEquipmenContainer.container.GetComponent<UIGrid>();
        uiGrid.onReposition += HandleOnSortEquipmentGridComplete;


        LookRoleTextTemplate lrtt = Module.LoadGameObject("LookRoleTextTemplate").EnsureComponent<LookRoleTextTemplate>();
        mInfoContain.SetPrefab(lrtt);
    }

    public void OnCloseBtnClick()
    {
        SelfClose();
    }

    /// <summary>
    /// Builds the preview from the body resource id and the outward items. Each outward item id is
    /// first swapped in place for its replacement view id, which changes the message's own list.
    /// </summary>
    private void LoadRoleCharacter()
    {
        for (int i = 0; i < mMsg1510.roleOutwardItems.Count; i++)
        {
            mMsg1510.roleOutwardItems[i].id = RoleViewReplace.GetInstance().GetReplaceRoleViewID(mMsg1510.roleOutwardItems[i].id);
        }
        var proto = SpriteProtoData.Create(mMsg1510.bipResId.ToString(), mMsg1510.roleOutwardItems, false);
        bool hasWing = false;
        if (proto.bodypartDic.ContainsKey("Wing"))
        {
            hasWing = true;
        }
        // The first call creates the render-texture unit and binds its texture to the UI. It idles
        // the model, shifts it 0.6 down and 40.5 along -z, and adds a shadow. It also switches the
        // camera to a 15-degree perspective aimed one unit above the model. Later calls only swap
        // body parts on the existing model.
        if (mTxChar == null)
        {
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(proto);
            mTxChar.Enable();
            mRoleTexture.mainTexture = mTxChar.texture;
            mTxChar.model.AnimIdle();
            mTxChar.model.transform.position -= new Vector3(0, 0.6f, 40.5f);
            mTxChar.model.transform.localScale = Vector3.one;
            mTxChar.CreateShadow();
            RenderTextureUnit renderTexture = RenderTextureMngr.Instance().Get(mTxChar.Name);
            renderTexture.camera.orthographic = false;
            renderTexture.camera.fieldOfView = 15f;
            renderTexture.camera.transform.LookAt(mTxChar.model.transform.position + Vector3.up);
        }
        else
        {
            mTxChar.ChangeView(proto.bipResName, proto.bodypartDic);
        }
        // The rotate widget turns the model's transform, so its target is set again after either
        // branch.
        mCharacterRotate.target = mTxChar.model.transform;
        mCharacterRotate.SetPerspectiveRotate();
    }

    public void OnClickEquip()
    {
        SetEquipmentData(true);
    }

    public void OnClickGoldBody()
    {
        SetEquipmentData(false);
    }

    /// <summary>
    /// Each goods item becomes typed data with bind type 1 and count 1, then fixed slots are
    /// filled. For slot i the first cell whose secondType equals i is used; later duplicates and
    /// out-of-range types are not shown. Cells of secondType 11 are skipped, so slot 11 is always
    /// empty. Example: items of secondType 0, 2, 2 fill slot 0 and one slot 2, leaving slots 1 and
    /// 3–11 empty.
    /// </summary>
    void InitEquip()
    {
        List<EquipmentCell> list = new List<EquipmentCell>();
        if (this.mEquipCellList != null)
        {
            this.mEquipCellList.Clear();
        }
        if (mMsg1510 != null)
        {
            List<ProtoGoodsCommon.GoodsBaseItem> _list1 = mMsg1510.equipItems;

            for (int i = 0; i < _list1.Count; i++)
            {
                GoodsDataType gdt = (GoodsDataType)_list1[i].commonItem.type;
                ItemDataBase goodsData = ItemDataBase.CreateGoodsDataByType(gdt);
                EquipmentCell ec = new EquipmentCell();
                goodsData.Init(_list1[i]);
                goodsData.bindType = 1;
                ec.SetData(goodsData);
                ec.SetNum(1);
                list.Add(ec);
            }

            for (int i = 0; i < EQUIP_COUNT; i++)
            {
                bool JudgeIsEmpty = false;//判断是否有空格
                for (int j = 0; j < list.Count; j++)
                {
                    EquipmentCell ec = list[j];
                    if (ec.data.secondType == 11)
                    {
                        continue;
                    }
                    if (ec.data.secondType == i)
                    {
                        ec.index = i;
                        // Each slot iteration adds exactly one cell, so Insert at i appends and
                        // the list stays in slot order.
                        this.mEquipCellList.Insert(i, ec);
                        JudgeIsEmpty = true;
                        break;
                    }
                }
                if (JudgeIsEmpty == false)
                {
                    EquipmentCell ec = new EquipmentCell();
                    ec.index = i;
                    ec.SetData(null);
                    this.mEquipCellList.Insert(i, ec);
                }
            }
            // The suit manager receives a reference to this same list, so the Clear above also
            // empties what it sees.
            SuitManager.GetInstance().LookEquipmentCells = this.mEquipCellList;
        }

        List<EquipmentCell> list_goldBody = new List<EquipmentCell>();
        if (this.mGoldBodyCellList != null)
        {
            this.mGoldBodyCellList.Clear();
        }
        if (mMsg1510 != null)
        {
            List<ProtoGoodsCommon.GoodsBaseItem> _list2 = mMsg1510.goldBodyEquipItems;

            for (int i = 0; i < _list2.Count; i++)
            {
                GoodsDataType gdt = (GoodsDataType)_list2[i].commonItem.type;
                ItemDataBase goodsData = ItemDataBase.CreateGoodsDataByType(gdt);
                EquipmentCell ec = new EquipmentCell();
                goodsData.Init(_list2[i]);
                goodsData.bindType = 1;
                ec.SetData(goodsData);
                ec.SetNum(1);
                list_goldBody.Add(ec);
            }

            // The ten gold-body slots are filled the same way, without the secondType 11
            // exclusion.
            for (int i = 0; i < GOLDBODY_COUNT; i++)
            {
                bool JudgeIsEmpty = false;//判断是否有空格
                for (int j = 0; j < list_goldBody.Count; j++)
                {
                    EquipmentCell ec = list_goldBody[j];
                    if (ec.data.secondType == i)
                    {
                        ec.index = i;
                        this.mGoldBodyCellList.Insert(i, ec);
                        JudgeIsEmpty = true;
                        break;
                    }
                }
                if (JudgeIsEmpty == false)
                {
                    EquipmentCell ec = new EquipmentCell();
                    ec.index = i;
                    ec.SetData(null);
                    this.mGoldBodyCellList.Insert(i, ec);
                }
            }
        }
    }
    /// <summary>
    /// Switches the shared grid between the equipment page and the gold-body page.
    /// </summary>
    void SetEquipmentData(bool isEquip)
    {

        if (isEquip)
        {
            // From server protocol version 13 the hidden-weapon panel is shown, and the god-weapon
            // panel moves to x = -490 beside it. Older servers hide that panel and put the
            // god-weapon panel at x = -445.
            if (GameMainRoleEnterManager.GetInstance().mServerProtoVersion >= 13)
            {
                this.mAnQiPanel.SetActive(true);
                this.mGodWeaponPanel.transform.localPosition = new Vector3(-490, mGodWeaponPanel.transform.localPosition.y, mGodWeaponPanel.transform.localPosition.z);
            }
            else
            {
                this.mAnQiPanel.SetActive(false);
                this.mGodWeaponPanel.transform.localPosition = new Vector3(-445, mGodWeaponPanel.transform.localPosition.y, mGodWeaponPanel.transform.localPosition.z);
            }
            this.mGodWeaponPanel.SetActive(true);
            // Sorting by slot index keeps grid item order equal to slot order, which
            // SetEquipmentItemPos relies on.
            mEquipCellList.Sort(EquipmentPosCompare);
            mEquipmenContainer.SetContents(mEquipCellList.ToArray());
            mEquipmenContainer.container.Reposition();
        }
        else
        {
            this.mAnQiPanel.SetActive(false);
            this.mGodWeaponPanel.SetActive(false);
            mGoldBodyCellList.Sort(EquipmentPosCompare);
            mEquipmenContainer.SetContents(mGoldBodyCellList.ToArray());
            // Each per-position rate entry is matched to the grid item whose cell index equals its
            // key. Every item is scanned for every entry.
            for (int i = 0; i < mMsg1510.goldBodyPosAttriRate.Count; i++)
            {
                for (int j = 0; j < mEquipmenContainer.container.Count; j++)
                {
                    LookOtherEquipItem lItem = mEquipmenContainer.container.GetItem(j) as LookOtherEquipItem;
                    EquipmentCell ec = lItem.GetData() as EquipmentCell;
                    if (ec.index == mMsg1510.goldBodyPosAttriRate[i].key)
                    {
                        lItem.SetContentRate(mMsg1510.goldBodyPosAttriRate[i].value);
                    }
                }
            }
            mEquipmenContainer.container.Reposition();
        }

    }

    /// <summary>
    /// Sorts ascending by slot index; equal indexes compare as 0.
    /// </summary>
    public int EquipmentPosCompare(EquipmentCell X, EquipmentCell Y)
    {
        return X.index.CompareTo(Y.index);
    }

    void HandleOnSortEquipmentGridComplete()
    {
        SetEquipmentItemPos();
    }

    /// <summary>
    /// Places each grid item at the coordinates stored for its cell index: two columns at x 0 and
    /// 95, rows 95 apart. Items at grid positions 10 and 11 are hidden. On the equipment page that
    /// hides slots 10 and 11 of the twelve. The ten gold-body items never reach position 10.
    /// </summary>
    void SetEquipmentItemPos()
    {
        for (int i = 0; i < mEquipmenContainer.container.Count; i++)
        {
            LookOtherEquipItem lItem = mEquipmenContainer.container.GetItem(i) as LookOtherEquipItem;
            int pos = (lItem.GetData() as EquipmentCell).index;
            lItem.transform.localPosition = new Vector3(equipmentPosDic[pos].x, equipmentPosDic[pos].y, 0);
            if (i == 11 || i == GOLDBODY_COUNT)
            {
                lItem.gameObject.SetActive(false);
            }
        }
    }

    //填充坐标值
    static Dictionary<int, Vector2> equipmentPosDic = new Dictionary<int, Vector2>(new IntEqualityComparer())
                                                                                {
                                                                                  {0,new Vector2(0,0)},
                                                                                  {1,new Vector2(0,-95)},
                                                                                  {2,new Vector2(0,-190)}, 
                                                                                  {3,new Vector2(0,-285)},
                                                                                  {8,new Vector2(0,-380)},  
                                                                                  {GOLDBODY_COUNT,new Vector2(0,-475)},
                                                                                  {4,new Vector2(95,0)}, 
                                                                                  {5,new Vector2(95,-95)}, 
                                                                                  {6,new Vector2(95,-190)}, 
                                                                                  {7,new Vector2(95,-285)},
                                                                                  {9,new Vector2(95,-380)},
                                                                                  {11,new Vector2(95,-475)}
                                                                                };
    /// <summary>
    /// Fills the hidden-weapon panel by finding fixed child names: Icon, Name, Quality, Type,
    /// Effect, Stars and SixStar. Missing data, or an icon id of 0 or below, hides the icon and
    /// shows language string 370 instead.
    /// </summary>
    private void RefreshFaqi()
    {
        UIIcon faqiIcon = mAnQiPanel.transform.Find("Icon").GetComponent<UIIcon>();
        UILabel faqiNameLabel = mAnQiPanel.transform.Find("Name").GetComponent<UILabel>();
        ProtoAnqi.AnqiDataItem faqiData = mMsg1510.anqiDataItem;

        if (faqiData == null || faqiData.iconId <= 0)
        {
            faqiIcon.gameObject.SetActive(false);
            faqiNameLabel.text = ManualLangCommon.GetString(370);
            return;
        }

        faqiIcon.gameObject.SetActive(true);
        faqiNameLabel.text = string.Empty;
        faqiIcon.IconID = faqiData.iconId;

        UISprite faqiQualityBg = faqiIcon.transform.Find("Quality").GetComponent<UISprite>();
        CommonTools.SetQuality(faqiQualityBg, faqiData.quality);

        UISprite faqiType = faqiIcon.transform.Find("Type").GetComponent<UISprite>();
        faqiType.spriteName = CommonTools.GetSpriteNameByType(faqiData.anqiType);

        GameObject faqiEffect = faqiIcon.transform.Find("Effect").gameObject;
        CommonTools.SetGoodsEffect(faqiEffect, faqiData.effectId);

        GameObject faqiStars = faqiIcon.transform.Find("Stars").gameObject;
        UILabel faqiStarsLabel = faqiIcon.transform.Find("SixStar").GetComponent<UILabel>();
        RefreshStarLevel(faqiData.star, faqiStars, faqiStarsLabel);
    }

    /// <summary>
    /// A level of 0 or below hides both star displays, and 6 or more shows the number in the label
    /// instead. Levels 1–5 turn on the first starLevel child sprites. Example: level 3 with five
    /// star children shows children 0–2 and hides 3–4, while level 7 shows the text "7".
    /// </summary>
    void RefreshStarLevel(int starLevel, GameObject stars, UILabel sixStar)
    {
        if (stars == null || sixStar == null)
        {
            return;
        }

        if (starLevel <= 0)
        {
            stars.SetActive(false);
            sixStar.gameObject.SetActive(false);
            return;
        }

        if (starLevel >= 6)
        {
            stars.SetActive(false);
            sixStar.gameObject.SetActive(true);
            sixStar.text = starLevel.ToString();
            return;
        }

        stars.SetActive(true);
        sixStar.gameObject.SetActive(false);

        for (int i = 0; i < stars.transform.childCount; ++i)
        {
            UISprite star = stars.transform.GetChild(i).GetComponent<UISprite>();
            star.gameObject.SetActive(i < starLevel);
        }
    }

    /// <summary>
    /// Opens the tip module for the hidden-weapon data; when the message has none, a click does
    /// nothing.
    /// </summary>
    public void OnClickAnQi(GameObject go)
    {
        if (mMsg1510.anqiDataItem == null)
        {
            return;
        }

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTips.MODULE_ID, TipsModule.OUTFIT_TIP_BOSS_RUSH, new BrushManTipInfo(mMsg1510.anqiDataItem, false));
    }

    /// <summary>
    /// mGodWeapon is cleared first, so a message without a god weapon leaves OnClickGodWeapon with
    /// null and the click does nothing. The star display uses the bless level.
    /// </summary>
    public void RefreshGodWeapon()
    {
        UIIcon godWeaponIcon = mGodWeaponPanel.transform.Find("Icon").GetComponent<UIIcon>();
        UILabel godWeaponNameLabel = mGodWeaponPanel.transform.Find("Name").GetComponent<UILabel>();
        mGodWeapon = null;

        if (mMsg1510.lookGodWeaponItem == null)
        {
            godWeaponIcon.gameObject.SetActive(false);
            godWeaponNameLabel.text = ManualLangCommon.GetString(94086);
            return;
        }
        mGodWeapon = GodWeaponManager.GetInstance().GetGodWeaponData(mMsg1510.lookGodWeaponItem);

        godWeaponIcon.gameObject.SetActive(true);
        godWeaponNameLabel.text = string.Empty;
        godWeaponIcon.IconID = mGodWeapon.IconID;

        UISprite godWeaponQuality = godWeaponIcon.transform.Find("Quality").GetComponent<UISprite>();
        CommonTools.SetQuality(godWeaponQuality, mGodWeapon.Quility);

        GameObject godWeaponStars = godWeaponIcon.transform.Find("Stars").gameObject;
        UILabel godWeaponStarsLabel = godWeaponIcon.transform.Find("SixStar").GetComponent<UILabel>();
        RefreshStarLevel(mGodWeapon.BlessLevel, godWeaponStars, godWeaponStarsLabel);
    }

    private GodWeaponData mGodWeapon;
    public void OnClickGodWeapon(GameObject go)
    {
        if (mGodWeapon == null)
        {
            return;
        }

        // The tip module receives the weapon wrapped in a one-element array.
        GodWeaponData[] dataArr = new GodWeaponData[1] { mGodWeapon };
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTips.MODULE_ID, TipsModule.EQUIPMENT_WEAPON_UI, dataArr);
    }

    GameObject mMsdkIcon;

    /// <summary>
    /// Empty slots carry no EquipmentData and are ignored. Setting PlayerID to the target id before
    /// the tip opens marks the item as the viewed player's. RequestSuitInfo sends a request only
    /// when the suit id is above 0.
    /// </summary>
    public void OnClickGrid(int eventOp, ASUIItemBase item)
    {
        LookOtherEquipItem lItem = item as LookOtherEquipItem;

        ItemCell goodsData = lItem.goodsData;
        EquipmentData equipmentData = goodsData.data as EquipmentData;
        if (equipmentData == null)
        {
            return;
        }
        equipmentData.PlayerID = mMsg1510.targetId;

        TipsUtils.OpenTips(TipsSource.OtherPlayerOutfitBag, goodsData);

        RequestSuitInfo(mMsg1510.targetId, lItem.goodsData.outfitData.suitId);
    }

    /// <summary>
    /// Builds message 565 with the suit id and target role id, and sends it through the suit
    /// manager.
    /// </summary>
    private void RequestSuitInfo(int roleID, int suitID)
    {
        if (suitID <= 0)
        {
            return;
        }

        ProtoEquipment.C0565_EquipmentSuitInfoReqMessage msg = new ProtoEquipment.C0565_EquipmentSuitInfoReqMessage();
        msg.suitId = suitID;
        msg.targetRoleId = roleID;
        Albenor.Commons.Network.Notification notif = GameServerHelper.GetInstance().GetMessage(565);
        notif.SetData(msg);
        SuitManager.GetInstance().RequestSuitInfo(notif);
    }

    /// <summary>
    /// Both light objects start hidden, and only a matching detail shows one: type 4 drives
    /// lightUp1 and type 3 drives lightUp2. Other types are ignored, and if a type repeats the last
    /// entry wins.
    /// </summary>
    public void UpdateLightLevel()
    {
        lightUp1.gameObject.SetActive(false);
        lightUp2.gameObject.SetActive(false);
        for (int i = 0, cnt = mMsg1510.lightDetailsItems.Count; i < cnt; ++i)
        {
            switch (mMsg1510.lightDetailsItems[i].type)
            {
                case 3:
                    GrayLightUP(lightUp2, mMsg1510.lightDetailsItems[i]);
                    break;
                case 4:
                    GrayLightUP(lightUp1, mMsg1510.lightDetailsItems[i]);
                    break;
            }
        }
    }

    /// <summary>
    /// Shows the light entry's name. A level above 0 shows the number with the normal sprite; a
    /// level of 0 or below shows no number and grays the sprite.
    /// </summary>
    void GrayLightUP(GameObject go, ProtoLook.EquipmentLightDetailsItem light)
    {
        go.SetActive(true);
        var light2 = go.transform.Find("Sprite2").GetComponent<UISprite>();
        var nameLbl = go.transform.Find("Name").GetComponent<UILabel>();
        var starLbl = go.transform.Find("Level").GetComponent<UILabel>();
        nameLbl.text = light.name;
        var isLight = light.level > 0;
        starLbl.text = isLight ? light.level.ToString() : string.Empty;
        ColorUtils.GraySprite(light2, !isLight);
    }

    /// <summary>
    /// The avatar component is created once from the HeadContainer resource, as a sibling of the
    /// role icon at its position. When the shared player id is nonzero the picture is loaded. On
    /// success it is drawn at 130×130 one depth above the icon, which is hidden. On failure the
    /// picture is made transparent and the career head goes into the icon.
    /// </summary>
    private void RoleIconOrPicture()
    {
        if (mRolePicture == null)
        {
            GameObject tempGo = Resources.Load("UI/Mask/HeadContainer") as GameObject;
            mRolePicture = NGUITools.AddChild(mRoleIcon.transform.parent.gameObject, tempGo).GetComponent<AvatarComponent>();
            mRolePicture.transform.localPosition = mRoleIcon.transform.localPosition;
        }
        if (PlayerOperationInfo.GetInstance().m_pID != 0)
        {
            mRolePicture.DateSet(PlayerOperationInfo.GetInstance().m_pID.ToString(), (isSuccess) =>
            {
                if (isSuccess)
                {
                    mRolePicture.uiTexture.alpha = 1;
                    mRoleIcon.gameObject.SetActive(false);
                    mRolePicture.SetSize(130, 130).SetDepth(mRoleIcon.GetComponent<UIWidget>().depth + 1);
                }
                else
                {
                    mRolePicture.uiTexture.alpha = 0;
                    // 读取本地头像正常
                    CommonTools.SetCareerHead(mRoleIcon, mMsg1510.careerType, mMsg1510.headIcon);
                }
            });
        }
    }

    private ThumbService loader;
    bool isPass = false;
    /// <summary>
    /// The career head is set first as a fallback. The loader is kept in a field so OnStop can
    /// dispose it. Its callback assigns the texture even when null, takes the pass flag only with a
    /// texture, and shows the photo label only when a texture arrived.
    /// </summary>
    private void PlayerPicture()                                                  //玩家图片
    {
        //添加照片四个字
        mPhotoLabel.SetActive(false);

        UIEventListener.Get(playerMainTexture.gameObject).onClick = null;
        CommonTools.SetCareerHead(playerHeadIcon, mMsg1510.careerType, mMsg1510.headIcon);
        loader = new ThumbService();
        loader.LoadPictureFromCacheOrDownload(PlayerOperationInfo.GetInstance().m_pID.ToString(),
                                        (LoaderVo vo) =>
                                        {
                                            if (playerMainTexture != null && vo != null)
                                            {
                                                playerMainTexture.mainTexture = vo.texture;
                                                if (vo.texture != null)
                                                {
                                                    isPass = vo.pass;
                                                }
                                                mPhotoLabel.SetActive(vo.texture != null);
                                            }
                                        });
    }
}
