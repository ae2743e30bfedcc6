/*
 * Full-screen book for one of five element types. It shows that type's entries as a sorted list, a
 * 3D preview with skills and attribute text for the selected entry, and an active-count progress.
 * OnStart either renders a panel message passed in directly or sends request 2936 for a type id.
 * Refresh stores the response in mPanelData, which RefreshBook, the sum-attribute popup and the
 * type tabs all read. A row selection arrives as item event 0 and drives RefreshSoulYuanInfo,
 * which rebuilds the model, skills and text for mCurrentFiveItem; the preview unit and the event
 * subscription are released on close.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class SoulFiveBookUI : ASteinUIBase
{
    #region Define

    public override bool FullScreen { get { return true; } }
    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }
    public override UIAnimatorType OpenAnim { get { return UIAnimatorType.Scale; } }

    #endregion

    #region Member Variables

    private UISprite mTitleSprite;
    private ButtonWidget mSumAttrBtn;
    private UILabel mSumRateLabel;
    private ContainerWidget mBookItemContainer;

    private UITexture mModelTexture;
    private UI3DCharacterRotate mModelRotate;

    UILabel mSingleAttrLabel;

    // 技能
    GameObject mSkillObj;
    private ContainerWidget mSkillContainer;

    private ButtonWidget mGoBtn;
    private ButtonWidget mCloseBtn;
    private GameObject mButtonsObj;
    private UIProgressBar mRateBar;
    private GameObject mNoInfoHint;
    private GameObject mInfo;

    /// <summary>
    /// Last panel response. It stays null until Refresh runs, and OnShowSumAttrClick and
    /// RefreshBook dereference it, so they need a response first.
    /// </summary>
    private ProtoShapeShifting.C2936_ShapeShiftingFivePanelRespMessage mPanelData;
    /// <summary>
    /// Entry currently selected in the list. Only RefreshSoulYuanInfo sets it, and the model,
    /// skill, info and go handlers read it.
    /// </summary>
    private ProtoShapeShifting.ShapeShiftingFiveItem mCurrentFiveItem;
    /// <summary>
    /// Render-texture preview unit. RefreshModel creates it on first use and reuses it afterwards,
    /// until ReleaseModel clears it.
    /// </summary>
    private UIRenderPreviewModel mTxChar;

    #endregion

    #region Unity Callback

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "titleSprite":
                mTitleSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "sumAttrBtn":
                mSumAttrBtn = widget as ButtonWidget;
                break;
            case "rateLabel":
                mSumRateLabel = (widget as SUILableWidget).lable;
                break;
            case "bookItemContainer":
                mBookItemContainer = widget as ContainerWidget;
                break;

            case "modelTexture":
                mModelTexture = widget.GetComponent<UITexture>();
                break;
            case "modelRotate":
                // This is AddComponent rather than GetComponent, so a new rotate component is
                // attached each time this widget is assembled.
                mModelRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                break;
            case "singleAttrLabel":
                mSingleAttrLabel = (widget as SUILableWidget).lable;
                break;

            case "Skill":
                mSkillObj = widget.widgetGo;
                break;
            case "skillContainer":
                mSkillContainer = widget as ContainerWidget;
                break;

            case "goBtn":
                mGoBtn = widget as ButtonWidget;
                break;
            case "closeBtn":
                mCloseBtn = widget as ButtonWidget;
                break;

            case "buttons":
                mButtonsObj = widget.widgetGo;
                // Each child of the buttons object is one element tab, and its click goes to
                // OnFiveTypeClick, which maps the child name to a type. The toggle loop in OnStart
                // assumes child index i corresponds to type i + 1.
                for (int i = 0; i < mButtonsObj.transform.childCount; i++)
                {
                    UIEventListener.Get(widget.widgetGo.transform.GetChild(i).gameObject).onClick = OnFiveTypeClick;
                }
                break;
            case "progress":
                mRateBar = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "NoInfoHint":
                mNoInfoHint = widget.widgetGo;
                break;
            case "BookRight":
                mInfo = widget.widgetGo;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // 技能
        SoulSkillItem skillItem = SteinGeneralUtils.EnsureComponent<SoulSkillItem>(Module.LoadGameObject("SkillTemplate"));
        // The skill and book row prefabs go on containers captured earlier in
        // OnPostWidgetAssemble.
        mSkillContainer.SetPrefab(skillItem);

        SoulYuanBookItem itemTemp = SteinGeneralUtils.EnsureComponent<SoulYuanBookItem>(Module.LoadGameObject("SoulYuanBookItem"));
        mBookItemContainer.SetPrefab(itemTemp);
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        // Removes the handler added in OnStart so a later start does not subscribe it a second
        // time. ReleaseModel then frees the preview unit.
        mBookItemContainer.container.OnItemEvent -= OnBookItemEvent;
        ReleaseModel();
    }

    public override void OnStart(object param = null)
    {
        mBookItemContainer.container.OnItemEvent += OnBookItemEvent;

        // Defaults to type 1. If param is a panel message, it is rendered directly and fiveType
        // stays 1 for the toggles. If param is null, nothing is requested or rendered.
        int fiveType = 1;
        ProtoShapeShifting.C2936_ShapeShiftingFivePanelRespMessage msg = param as ProtoShapeShifting.C2936_ShapeShiftingFivePanelRespMessage;
        if (msg != null)
        {
            Refresh(msg);
        }
        else if (param != null)
        {
            // Any other non-null param is unboxed straight to int and used as the type id to
            // request.
            fiveType = (int)param;
            RequestFiveBookInfo(fiveType);
        }

        // 是否选中
        for (int i = 0; i < mButtonsObj.transform.childCount; i++)
        {
            // Only the toggle at index fiveType - 1 is turned on; for example, fiveType 3 turns on
            // child 2 and turns off the rest.
            mButtonsObj.transform.GetChild(i).GetComponent<UIToggle>().Set((fiveType - 1) == i);
        }
    }

    #endregion

    #region Respond Methods

    public void Refresh(ProtoShapeShifting.C2936_ShapeShiftingFivePanelRespMessage data)
    {
        // The response is stored before RefreshBook runs, because RefreshBook and every later
        // handler read mPanelData.
        mPanelData = data;
        RefreshBook();
    }

    public void OnCloseClick()
    {
        SelfClose();
    }

    public void OnShowSumAttrClick()
    {
        // Sums values per attriType across every attribute group of the panel, skipping null or
        // empty groups. For example, groups {atk 10, hp 50} and {atk 5} give atk 15 and hp 50.
        List<ProtoShapeShifting.ShapeShiftingFiveAttrItem> attrsInfo = mPanelData.fiveAttrItems;

        Dictionary<int, int> sumAttrTable = new Dictionary<int, int>();
        for (int i = 0; i < attrsInfo.Count; i++)
        {
            ProtoShapeShifting.ShapeShiftingFiveAttrItem tempItem = attrsInfo[i];
            if (tempItem == null || tempItem.attrItem == null || tempItem.attrItem.Count == 0)
            {
                continue;
            }

            for (int j = 0; j < tempItem.attrItem.Count; j++)
            {
                ProtoCommon.AttriTypeValueItem tempAttrItem = tempItem.attrItem[j];
                if (sumAttrTable.ContainsKey(tempAttrItem.attriType))
                {
                    sumAttrTable[tempAttrItem.attriType] += tempAttrItem.attriValue;
                }
                else
                {
                    sumAttrTable.Add(tempAttrItem.attriType, tempAttrItem.attriValue);
                }
            }
        }

        // Turns the totals back into AttriTypeValueItem objects for the popup, in dictionary
        // enumeration order. The list is empty when no group has attributes.
        List<ProtoCommon.AttriTypeValueItem> attrModelList = new List<ProtoCommon.AttriTypeValueItem>();
        foreach (var item in sumAttrTable)
        {
            ProtoCommon.AttriTypeValueItem attrItem = new ProtoCommon.AttriTypeValueItem();
            attrItem.attriType = item.Key;
            attrItem.attriValue = item.Value;
            attrModelList.Add(attrItem);
        }

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_BOOK_ATTR, attrModelList);
    }

    public void OnGoClick()
    {
        // Proceed request 1020 carries the selected entry's goId as goodsId, so an entry must have
        // been selected before this click.
        ProtoProceed.C1020_ProceedReqMessage req = new ProtoProceed.C1020_ProceedReqMessage();
        req.forceOpenUI = true;
        req.goodsId = mCurrentFiveItem.goId;

        Albenor.Commons.Network.Notification notify = GameServerHelper.GetInstance().GetMessage(1020);
        notify.SetData<ProtoProceed.C1020_ProceedReqMessage>(req);

        GameServerHelper.GetInstance().SendMessage(notify);
    }

    public void RefreshBook()
    {
        if (mPanelData.fiveItems != null && mPanelData.fiveItems.Count > 0)
        {
            mInfo.SetActive(true);
            mNoInfoHint.SetActive(false);

            // The container is hidden while its rows are rebuilt and the scroll state is reset,
            // then shown again at the end of this branch.
            mBookItemContainer.container.gameObject.SetActive(false);

            // 排序
            List<ProtoShapeShifting.ShapeShiftingFiveItem> noSortList = new List<ProtoShapeShifting.ShapeShiftingFiveItem>(mPanelData.fiveItems);
            noSortList.Sort(BookItemCompare);

            mBookItemContainer.container.Clear();
            mBookItemContainer.container.SetContents(noSortList.ToArray());
            mBookItemContainer.container.Reposition();

            // These scroll components sit on the container's parent. Each one is optional and
            // null-checked before use.
            UIScrollView scrollview = mBookItemContainer.container.transform.parent.GetComponent<UIScrollView>();
            UIPanel scrollPanel = mBookItemContainer.container.transform.parent.GetComponent<UIPanel>();
            SpringPanel scrollSpringPanel = mBookItemContainer.container.transform.parent.GetComponent<SpringPanel>();

            // Stopping the spring motion, zeroing the clip offset, setting the fixed local
            // position and setting drag amount 0 together return the list to its start, so the
            // first row is in view.
            if (scrollSpringPanel != null)
            {
                scrollSpringPanel.enabled = false;
            }

            if (scrollPanel != null)
            {
                scrollPanel.clipOffset = Vector2.zero;
            }

            if (scrollview != null)
            {
                scrollview.transform.localPosition = new Vector3(-296f, -111, 0);
                scrollview.SetDragAmount(0, 0, false);
            }

            if (mBookItemContainer.container.Count > 0)
            {
                // Calls OnSelect on the first row after sorting, which is the top active entry
                // when any entry is active.
                SoulYuanBookItem item = mBookItemContainer.container.GetItem(0) as SoulYuanBookItem;
                item.OnSelect();
            }

            mBookItemContainer.container.gameObject.SetActive(true);
        }
        else
        {
            mInfo.SetActive(false);
            mNoInfoHint.SetActive(true);
        }

        // 总数/激活
        int maxCount = mPanelData.fiveItems.Count;
        int activeCount = 0;
        for (int i = 0; i < mPanelData.fiveItems.Count; i++)
        {
            if (mPanelData.fiveItems[i].active)
            {
                activeCount++;
            }
        }
        mSumRateLabel.text = activeCount + "/" + maxCount;

        mRateBar.value = maxCount > 0 ? (activeCount * 1.0f) / maxCount : 0f;

        SetTitleSprite();
    }

    /// <summary>
    /// Active entries come before inactive ones, because comparing b to a puts true first. Ties
    /// then sort by ascending quality and then ascending level. For example, an active quality-5
    /// entry precedes an inactive quality-1 one, and two active quality-3 entries sort by level.
    /// </summary>
    private int BookItemCompare(ProtoShapeShifting.ShapeShiftingFiveItem a, ProtoShapeShifting.ShapeShiftingFiveItem b)
    {
        if (a.active == b.active)
        {
            if (a.quality == b.quality)
            {
                return a.level.CompareTo(b.level);
            }
            else
            {
                return a.quality.CompareTo(b.quality);
            }
        }
        return b.active.CompareTo(a.active);
    }

    private void SetTitleSprite()
    {
        // Types 1 to 5 each pick a title sprite; any other value keeps the previous sprite name.
        // MakePixelPerfect then resizes the sprite to its native size.
        switch (mPanelData.fiveType)
        {
            case 1:
                mTitleSprite.spriteName = "bs_jin1";
                break;
            case 2:
                mTitleSprite.spriteName = "bs_mu1";
                break;
            case 3:
                mTitleSprite.spriteName = "bs_shui1";
                break;
            case 4:
                mTitleSprite.spriteName = "bs_huo1";
                break;
            case 5:
                mTitleSprite.spriteName = "bs_tu1";
                break;
        }
        mTitleSprite.MakePixelPerfect();
    }

    private string GetSelectElementName()
    {
        string eleName = string.Empty;
        // Types outside 1 to 5 return an empty string.
        switch (mPanelData.fiveType)
        {
            case 1:
                eleName = ManualLangCommon.GetString(1000894);
                break;
            case 2:
                eleName = ManualLangCommon.GetString(1000895);
                break;
            case 3:
                eleName = ManualLangCommon.GetString(1000896);
                break;
            case 4:
                eleName = ManualLangCommon.GetString(1000897);
                break;
            case 5:
                eleName = ManualLangCommon.GetString(1000898);
                break;
        }
        return eleName;
    }

    private void RefreshSoulYuanInfo(ProtoShapeShifting.ShapeShiftingFiveItem item)
    {
        // The selection is stored first because all three refreshers read mCurrentFiveItem.
        mCurrentFiveItem = item;
        RefreshModel();
        RefreshSkill();
        RefreshInfo();
    }

    private void RefreshModel()
    {
        // Builds the look from the entry's bip id and parts, then overwrites each body part
        // already present with "viewId_shadeId" using the replaced view id. For example, view 1203
        // with shade 2 becomes "1203_2". Part types that are not already keys are skipped.
        SpriteProtoData spriteProtoData = SpriteProtoData.Create(mCurrentFiveItem.shapeItem.bipId.ToString(), mCurrentFiveItem.shapeItem.items);
        for (int i = 0; i < mCurrentFiveItem.shapeItem.items.Count; i++)
        {
            if (spriteProtoData.bodypartDic.ContainsKey(mCurrentFiveItem.shapeItem.items[i].partType))
            {
                spriteProtoData.bodypartDic[mCurrentFiveItem.shapeItem.items[i].partType] = string.Format("{0}_{1}", RoleViewReplace.GetInstance().GetReplaceRoleViewID(mCurrentFiveItem.shapeItem.items[i].id), mCurrentFiveItem.shapeItem.items[i].shadeId);
            }
        }

        // The first call creates the unit, binds its texture, moves the model and switches the
        // camera to perspective with a field of view of 37. Later calls only change the view and
        // scale of the same model.
        if (mTxChar == null)
        {
            mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteProtoData);
            mTxChar.Enable();
            mModelTexture.mainTexture = mTxChar.texture;

            // Subtracting (0, -0.36, 46.5) raises the model by 0.36 and moves it 46.5 toward
            // negative z.
            mTxChar.model.transform.position = mTxChar.model.transform.position - new Vector3(0f, -0.36f, 46.5f);
            RenderTextureUnit rtUnit = RenderTextureMngr.Instance().Get(mTxChar.Name);
            rtUnit.camera.orthographic = false;
            rtUnit.camera.fieldOfView = 37;

            // Scale is stored in hundredths, so 120 gives 1.2.
            mTxChar.model.SetModelScale(mCurrentFiveItem.shapeItem.scale / 100f);
        }
        else
        {
            mTxChar.model.ChangeView(spriteProtoData.bipResName, spriteProtoData.bodypartDic);
            mTxChar.model.SetModelScale(mCurrentFiveItem.shapeItem.scale / 100f);
        }

        mModelRotate.target = mTxChar.model.transform;
        // Adds 180 to the entry's angle; for example, an angle of 30 is applied as 210.
        mModelRotate.SetRotate(mCurrentFiveItem.angle + 180);
        mModelRotate.SetPerspectiveRotate();

        // 播放待机
        mTxChar.model.AnimIdle();
    }

    private void ReleaseModel()
    {
        // Removing the unit and nulling the field makes the next RefreshModel create a new unit
        // rather than reuse a removed one.
        if (mTxChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
            mTxChar = null;
        }
    }

    void RefreshSkill()
    {
        mSkillContainer.container.Clear();

        // 0 是浸染技能，不显示
        List<ProtoSkill.RoleSkillItem> validSkillItem =
            mCurrentFiveItem.shapeSkillItemList.FindAll(o => { return o.index > 0 && o.index <= 4; });
        // The filter keeps only indexes 1 through 4; for example, indexes 0, 1, 2 and 5 leave only
        // 1 and 2. The skill section is hidden when nothing remains.
        mSkillContainer.SetContents(validSkillItem.ToArray());
        mSkillContainer.container.Reposition();

        NGUITools.SetActive(mSkillObj, (validSkillItem != null && validSkillItem.Count > 0));
    }

    void RefreshInfo()
    {
        // Builds a single label text of name and "+value" pairs, each part with its own NGUI color
        // tag. For example, a value of 20 appends "   [106500FF]+20 ".
        StringBuilder sb = new StringBuilder();
        List<ProtoCommon.AttriTypeValueItem> attrs = mCurrentFiveItem.attrItem;

        for (int i = 0; i < attrs.Count; i++)
        {
            ProtoCommon.AttriTypeValueItem tempItem = attrs[i];
            sb.Append("[2A3439FF]" + XBActorCommon.PropertyDefine.GetAttName(tempItem.attriType));
            sb.Append("   [106500FF]+" + tempItem.attriValue + " ");
        }
        mSingleAttrLabel.text = sb.ToString();
    }

    void OnBookItemEvent(int eventOp, ASUIItemBase item)
    {
        // Only event 0, a row selection, is handled. It shows that row's entry, then marks the
        // clicked row as selected and every other row as unselected.
        switch (eventOp)
        {
            case 0:
                SoulYuanBookItem bookItem = item as SoulYuanBookItem;
                RefreshSoulYuanInfo(bookItem.GetFiveItem());

                for (int i = 0; i < mBookItemContainer.container.Count; i++)
                {
                    SoulYuanBookItem unSelected = mBookItemContainer.container.GetItem(i) as SoulYuanBookItem;
                    unSelected.SetSelect(unSelected.Equals(bookItem));
                }

                break;
        }
    }

    public void OnFiveTypeClick(GameObject go)
    {
        // Maps the tab's child name to the element enum value; an unrecognized name leaves 0.
        int clickFiveType = 0;
        switch (go.name)
        {
            case "jin":
                clickFiveType = (int)ProtoElement.FiveElementType.JIN;
                break;
            case "mu":
                clickFiveType = (int)ProtoElement.FiveElementType.MU;
                break;
            case "shui":
                clickFiveType = (int)ProtoElement.FiveElementType.SHUI;
                break;
            case "huo":
                clickFiveType = (int)ProtoElement.FiveElementType.HUO;
                break;
            case "tu":
                clickFiveType = (int)ProtoElement.FiveElementType.TU;
                break;
        }

        // Clicking the type already on display sends nothing. Otherwise the view stays as it is
        // until a new response is passed to Refresh.
        if (mPanelData != null && mPanelData.fiveType == clickFiveType)
        {
            return;
        }

        RequestFiveBookInfo(clickFiveType);
    }

    private void RequestFiveBookInfo(int fiveType)
    {
        // Only builds and sends request 2936 for the type and changes no local state.
        ProtoShapeShifting.C2936_ShapeShiftingFivePanelReqMessage req = new ProtoShapeShifting.C2936_ShapeShiftingFivePanelReqMessage();
        req.fiveType = fiveType;

        Albenor.Commons.Network.Notification notify = GameServerHelper.GetInstance().GetMessage(2936);
        notify.SetData<ProtoShapeShifting.C2936_ShapeShiftingFivePanelReqMessage>(req);

        GameServerHelper.GetInstance().SendMessage(notify);
    }

    #endregion
}
