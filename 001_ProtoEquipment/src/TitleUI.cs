/*
 * Shows the player's titles in two tabbed, collapsible lists next to a rotatable 3D preview of the
 * role. One list holds every displayable title and the other holds only owned titles. On open,
 * both lists are built from TitleManager, and the current tab is chosen if any category is active;
 * otherwise the all tab is chosen. Clicking a category header expands or collapses it. Clicking a
 * title highlights it, fills in its gain way, validity and attribute rows, and previews its styled
 * name. The wear and remove buttons send messages 641 and 644 with the selected id, and wearTitle
 * and removeTitle update the markers when the replies arrive.
 */
using ProtoCommon;
using ProtoTitle;
using Albenor.Commons.Network;
using System;
using System.Collections.Generic;
using UnityEngine;
using static XBActorCommon;

public class TitleUI : ASteinUIBase
{
    UILabel mRoleName;
    UILabel mFightingValue;
    ButtonWidget mWearBtn;
    ButtonWidget mRemoveBtn;
    UILabel mGainWay;
    UILabel mValidity;
    UILabel mTitleName;
    UILabel mNoTitle;
    UILabel mNoAttri;
    UILabel mTitleInfoLabel;

    GameObject mAllPanel;
    UITable mAllTable;

    GameObject mCurPanel;
    UITable mCurTable;

    UITable mDesTable;

    UIIcon mTittleBg;
    UISprite mTitleBgSpr;

    GameObject mTitleTemplate;
    GameObject mTitleTypeTemplate;
    GameObject mDesLabelTemp;
    GameObject mTitleDisplay;
    UIToggle mCurrentTab;
    UIToggle mAllTab;
    GameObject mTitleItemInfo;


    UITexture modelTexture;
    UIRenderPreviewModel txChar;
    UI3DCharacterRotate characterRotate;
    
    /// <summary>
    /// Id of the last title clicked, which OnClickWear and OnClickRemove send; OnClickAll resets it
    /// to 0 when the all list has no selection.
    /// </summary>
    public int mSelectTitleID;

    public bool isWearTitle = false;
    /// <summary>
    /// RefreshCur sets this to true when any category is active, and nothing in this class sets it
    /// back to false; onShowInit reads it to pick the opening tab.
    /// </summary>
    public bool isHaveTitle = false;

    /// <summary>
    /// The highlighted title row, shared by both tabs. ShowCurrTitleAttr un-highlights it before
    /// highlighting a new row, and wearTitle and removeTitle compare reply ids against it.
    /// </summary>
    TitleTemplate currTitle;

    /// <summary>
    /// The remembered selection for each tab, restored by OnClickAll and OnClickCurrent when the
    /// user switches tabs.
    /// </summary>
    TitleTemplate mSelectTitleAll;
    TitleTemplate mSelectTitleCur;
    /// <summary>
    /// The category header that was clicked most recently, kept so it can be collapsed when a
    /// different header is clicked.
    /// </summary>
    TitleBaseTemplate LastTitleBase;

    TitleTemplate mWearTitleInAll;
    /// <summary>
    /// The row whose worn marker is showing; wearTitle hides that marker before it moves the marker
    /// to the newly worn title.
    /// </summary>
    TitleTemplate mWearTitleInCur;

    /// <summary>
    /// Binds widgets by name. Template objects get their component added and assembled here, so the
    /// rows that AddItemToTable creates from them already carry TitleBaseTemplate, TitleTemplate or
    /// TitleDesTemplate.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "NameLabel":
                mRoleName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "FIGHT_VALUE":
                mFightingValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GainWay":
                mGainWay = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Validity":
                mValidity = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "TitleName":
                mTitleName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "NoTitle":
                mNoTitle = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "NoAttri":
                mNoAttri = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "TITLE_LABEL":
                mTitleInfoLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "WearButton":
                mWearBtn = widget as ButtonWidget;
                break;
            case "RemoveButton":
                mRemoveBtn = widget as ButtonWidget;
                break;
            case "CurrentTab":
                mCurrentTab = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "TotalTab":
                mAllTab = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "TitleDisplay":
                mTitleDisplay = widget.widgetGo;
                // The title background is looked up as the child "TitleBg" of the display, and its
                // sprite is kept so onShowTitle can call MakePixelPerfect after changing the icon.
                mTittleBg = mTitleDisplay.transform.Find("TitleBg").GetComponent<UIIcon>();
                mTitleBgSpr = mTittleBg.GetComponent<UISprite>();
                break;
            case "Rolecharacter_rotate":
                {
                    // The rotate component is added here rather than taken from the prefab;
                    // Load3DCharacter later points it at the model.
                    characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
                }
                break;

            case "model_texture":
                {
                    modelTexture = widget.widgetGo.GetComponent<UITexture>();
                }
                break;
            case "DesTable":
                mDesTable = widget.widgetGo.GetComponent<UITable>();
                break;
            case "Title_Attri_Item":
                mDesLabelTemp = widget.widgetGo;
                var titleDes = mDesLabelTemp.AddComponent<TitleDesTemplate>();
                titleDes.AutoAssembleUI(false);
                break;
            case "TitleTypeTemplate":
                mTitleTypeTemplate = widget.widgetGo;
                var titleBase = mTitleTypeTemplate.AddComponent<TitleBaseTemplate>();
                titleBase.AutoAssembleUI(false);
                break;
            case "TitleTemplate":
                mTitleTemplate = widget.widgetGo;
                var Title = mTitleTemplate.AddComponent<TitleTemplate>();
                Title.AutoAssembleUI(false);
                break;
            case "TitleItemInfo":
                mTitleItemInfo = widget.widgetGo;
                break;
            case "AllPanel":
                mAllPanel = widget.widgetGo;
                break;
            case "AllTable":
                mAllTable = widget.widgetGo.GetComponent<UITable>();
                break;
            case "CurPanel":
                mCurPanel = widget.widgetGo;
                break;
            case "CurTable":
                mCurTable = widget.widgetGo.GetComponent<UITable>();
                break;
        }
    }

    protected override void InitUI()
    {
        base.InitUI();
    }

    public override int[] BackBgUI { get { return new int[] { 11, 0 }; } }

    public override void OnStart(object param = null)
    {
        // The preview model is built on start, before OnOpenComplete builds the lists.
        Load3DCharacter(RoleCharacter.GetInstance().RolePlayer.ResLogicId);       
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_MAIN, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_BG, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLungCard.MOUDLE_ID, XBModuleDefine.DefineLungCard.UI_Main, null);
        mRoleName.text = RoleCharacter.GetInstance().ActorModel.Name;
        mFightingValue.text = RoleCharacter.GetInstance().GetAtt(XBActorCommon.PropertyDefine.PROPERTY_BATTLE_SCORE).ToString();
        // RefreshCur must run before onShowInit, because RefreshCur is what sets isHaveTitle,
        // which decides the opening tab.
        RefreshAll();
        RefreshCur();

        onShowInit();
    }

    //显示全部称号
    public void OnClickAll()
    {
        mAllPanel.SetActive(true);
        mCurPanel.SetActive(false);
        RefreshAll();
        // Restores this tab's last selection. RefreshAll sets mSelectTitleAll only when the first
        // title of the first category is displayed, so the else branch can run even when later
        // titles exist; it hides the display and both buttons and clears the selected id.
        if (mSelectTitleAll != null)
        {
            ShowCurrTitleAttr(mSelectTitleAll.gameObject);

        }
        else
        {
            NGUITools.SetActive(mTitleDisplay.gameObject, false);
            ShowCurrTitleAttr(null);
            mSelectTitleID = 0;
            NGUITools.SetActive(mWearBtn.widgetGo, false);
            NGUITools.SetActive(mRemoveBtn.widgetGo, false);
        }
    }


    //显示当前拥有的称号
    public void OnClickCurrent()
    {
        mAllPanel.SetActive(false);
        mCurPanel.SetActive(true);
        RefreshCur();
        // Unlike OnClickAll, the empty case here leaves the buttons and mSelectTitleID unchanged,
        // and it only clears the detail panel and the title preview.
        if (mSelectTitleCur != null)
        {
            ShowCurrTitleAttr(mSelectTitleCur.gameObject);
        }
        else
        {
            ShowCurrTitleAttr(null);
            onShowTitle(null);
        }
    }

    void onShowInit()
    {
        // The toggle values are set before the click handler runs, because ShowCurrTitleAttr reads
        // mCurrentTab.value to decide which tab's selection to store.
        if (isHaveTitle)
        {
            mCurrentTab.value = true; ;
            mAllTab.value = false;
            OnClickCurrent();
        }
        else
        {
            mCurrentTab.value = false;
            mAllTab.value = true;
            OnClickAll();
        }

        
    }

    /// <summary>
    /// Rebuilds the all list from scratch. Each category gets a collapsed header (plus shown, minus
    /// and body hidden), and the worn title's row is recorded in mWearTitleInCur.
    /// </summary>
    void RefreshAll()
    {
        mSelectTitleAll = null;
        mWearTitleInCur = null;
        mAllTable.DestroyChildren();
        List<TitleBaseItem> dataList = TitleManager.GetInst().GetList();
        for (int i = 0; i < dataList.Count; i++)
        {
            TitleBaseItem baseItem = dataList[i];
            GameObject baseGo = mAllTable.AddItemToTable(mTitleTypeTemplate.gameObject, i.ToString());
            TitleBaseTemplate title = baseGo.GetComponent<TitleBaseTemplate>();
            title.mTitleType.text = baseItem.titleBaseName;
            title.baseIndex = i;
            NGUITools.SetActive(title.mJiahao.gameObject, true);
            NGUITools.SetActive(title.mJianhao.gameObject, false);
            NGUITools.SetActive(title.mTweenGo.gameObject, false);
            UIEventListener.Get(baseGo).onClick = OnClickTitleBase;
            for (int j = 0; j < baseItem.titleItem.Count; j++)
            {
                TitleItem titleItem = baseItem.titleItem[j];
                // A title is skipped only when it is both unowned and undisplayed, so an owned
                // title is always listed.
                if (!titleItem.flag && titleItem.undisplayed)
                {
                    continue;
                }
                GameObject templateGo = title.mTitleTable.AddItemToTable(mTitleTemplate.gameObject, j.ToString());
                TitleTemplate template = templateGo.GetComponent<TitleTemplate>();
                template.mName.text = titleItem.leftName;
                template.mName2.text = titleItem.leftName;
                template.mTitle = titleItem;
                if (titleItem.wearFlag)
                {
                    mWearTitleInCur = template;
                }
                NGUITools.SetActive(template.mIsWear.gameObject, titleItem.wearFlag);
                NGUITools.SetActive(template.mIsOwn.gameObject, titleItem.flag);
                NGUITools.SetActive(template.mTitleBg.gameObject, true);
                NGUITools.SetActive(template.mSelected.gameObject, false);
                UIEventListener.Get(templateGo).onClick = ShowCurrTitleAttr;
                // Only the first title of the first category is auto-selected, and its category is
                // then expanded by calling the header handler directly.
                if (i == 0 && j == 0)
                {
                    mSelectTitleAll = template;
                    OnClickTitleBase(title.gameObject);
                }
            }
        }

        // After the rebuild, the table is repositioned and its scroll view is reset to the top.
        mAllTable.Reposition();
        UIScrollView scroll = mAllPanel.GetComponent<UIScrollView>();
        scroll.SetDragAmount(0, 0, false);
        
    }

    /// <summary>
    /// Rebuilds the owned list, skipping categories that IsActivite rejects and titles that are not
    /// owned. The worn title is preferred as the selection; otherwise the first owned title is
    /// chosen.
    /// </summary>
    void RefreshCur()
    {
        mSelectTitleCur = null;
        mWearTitleInCur = null;
        bool isselect = false;
        mCurTable.DestroyChildren();
        List<TitleBaseItem> dataList = TitleManager.GetInst().GetList();
        for (int i = 0; i < dataList.Count; i++)
        {
            TitleBaseItem baseItem = dataList[i];
            if (!TitleManager.GetInst().IsActivite(baseItem))
            {
                continue;
            }
            isHaveTitle = true;

            GameObject baseGo = mCurTable.AddItemToTable(mTitleTypeTemplate.gameObject, i.ToString());
            TitleBaseTemplate title = baseGo.GetComponent<TitleBaseTemplate>();
            title.mTitleType.text = baseItem.titleBaseName;
            title.baseIndex = i;
            NGUITools.SetActive(title.mJiahao.gameObject, true);
            NGUITools.SetActive(title.mJianhao.gameObject, false);
            NGUITools.SetActive(title.mTweenGo.gameObject, false);
            UIEventListener.Get(baseGo).onClick = OnClickTitleBase;
            for (int j = 0; j < baseItem.titleItem.Count; j++)
            {
                TitleItem titleItem = baseItem.titleItem[j];
                if (!titleItem.flag)
                {
                    continue;
                }
                GameObject templateGo = title.mTitleTable.AddItemToTable(mTitleTemplate.gameObject, j.ToString());
                TitleTemplate template = templateGo.GetComponent<TitleTemplate>();
                template.mName.text = titleItem.leftName;
                template.mName2.text = titleItem.leftName;
                template.mTitle = titleItem;
                NGUITools.SetActive(template.mIsWear.gameObject, titleItem.wearFlag);
                NGUITools.SetActive(template.mIsOwn.gameObject, titleItem.flag);
                NGUITools.SetActive(template.mTitleBg.gameObject, true);
                NGUITools.SetActive(template.mSelected.gameObject, false);
                UIEventListener.Get(templateGo).onClick = ShowCurrTitleAttr;
                // The worn title overwrites any earlier pick in currTitle and mSelectTitleCur, so
                // it wins whatever its position. Only in this case is its category expanded.
                if (titleItem.wearFlag)
                {
                    currTitle = template;
                    mSelectTitleCur = template;
                    OnClickTitleBase(title.gameObject);
                    isselect = true;
                    mWearTitleInCur = template;
                }
                // Reached for the first owned title only when no worn title was found before it;
                // the flag test always holds here, since unowned titles were skipped above.
                if (isselect == false && titleItem.flag)
                {
                    currTitle = template;
                    mSelectTitleCur = template;
                    isselect = true;
                }
            }
        }

        mCurTable.Reposition();
        UIScrollView scroll = mCurPanel.GetComponent<UIScrollView>();
        scroll.SetDragAmount(0, 0, false);
    }
    //称号类型点击回调
    void OnClickTitleBase(GameObject go)
    {
        TitleBaseTemplate btn = go.GetComponent<TitleBaseTemplate>();
        if (LastTitleBase != null)
        {
            if (LastTitleBase != btn)
            {
                NGUITools.SetActive(LastTitleBase.mJiahao.gameObject, true);
                NGUITools.SetActive(LastTitleBase.mJianhao.gameObject, false);
                NGUITools.SetActive(LastTitleBase.mTweenGo.gameObject, false);
            }
        }
        LastTitleBase = btn;

        int baseIndex = btn.baseIndex;
        // Both tables are repositioned in either branch, because the clicked header may belong to
        // either list.
        UIScrollView allScroll  = mAllPanel.GetComponent<UIScrollView>();
        UIScrollView curScroll = mCurPanel.GetComponent<UIScrollView>();
        GameObject tweenGo = btn.mTweenGo;
        if(tweenGo.activeInHierarchy)
        {
            // Collapsing hides the body and resets both scroll views to the top.
            NGUITools.SetActive(tweenGo.gameObject, false);
            NGUITools.SetActive(btn.mJiahao.gameObject, true);
            NGUITools.SetActive(btn.mJianhao.gameObject, false);
            mAllTable.Reposition();
            allScroll.SetDragAmount(0, 0, false);
            mCurTable.Reposition();
            curScroll.SetDragAmount(0, 0, false);
        }
        else
        {
            NGUITools.SetActive(tweenGo.gameObject, true);
            NGUITools.SetActive(btn.mJiahao.gameObject, false);
            NGUITools.SetActive(btn.mJianhao.gameObject, true);
            mAllTable.Reposition();
            mCurTable.Reposition();
            List<TitleBaseItem> dataList = TitleManager.GetInst().GetList();
            int TypeCount = dataList.Count;
            int TitleCount = dataList[baseIndex].titleItem.Count;
            // Example: with 10 categories, baseIndex 2 and 5 titles, DelOffset = 8*54 + 4*4 = 448
            // and TotalOffset = 10*54 + 16 + 2 = 558. Since 558 > 458 and 448 < 458, the all list
            // is dragged to its end.
            int DelOffset = (TypeCount - baseIndex) * 54 + (TitleCount - 1) * 4;
            int TotalOffset = TypeCount * 54 + (TitleCount - 1) * 4 + 2;
            // Scrolling is adjusted only when TotalOffset exceeds 458, and only on the all-list
            // scroll view. A DelOffset of exactly 458 leaves the scroll where it is.
            if (TotalOffset > 458)
            {
                if (DelOffset > 458)
                {
                    // When DelOffset also exceeds 458, the view moves by the difference,
                    // TotalOffset - DelOffset, which works out to baseIndex*54.
                    Vector3 DelPos = new Vector3(0, TotalOffset - DelOffset, 0);
                    allScroll.MoveRelative(DelPos);
                }
                else if (DelOffset < 458)
                {
                    allScroll.SetDragAmount(0, 1, false);
                }
            }

        }
    }
    //称号点击回调
    void ShowCurrTitleAttr(GameObject go)
    {
        // A null row shows the no-title placeholder and hides the details. Both tabs take this
        // path when they have no selection.
        if (go == null)
        {
            NGUITools.SetActive(mTitleItemInfo.gameObject, false);
            NGUITools.SetActive(mNoTitle.gameObject, true);
            mNoAttri.gameObject.SetActive(false);
            return;
        }
        NGUITools.SetActive(mTitleItemInfo.gameObject, true);
        NGUITools.SetActive(mNoTitle.gameObject, false);

        if (currTitle != null)
        {
            NGUITools.SetActive(currTitle.mTitleBg.gameObject, true);
            NGUITools.SetActive(currTitle.mSelected.gameObject, false);
        }
        TitleTemplate title = go.GetComponent<TitleTemplate>();
        // The clicked row is stored as the selection of whichever tab's toggle is on, so the tab
        // state has to be set before this runs.
        if (mCurrentTab.value)
        {
            mSelectTitleCur = title;
        }
        else
        {
            mSelectTitleAll = title;
        }
        currTitle = title;
        mSelectTitleID = title.mTitle.titleId;
        NGUITools.SetActive(title.mTitleBg.gameObject, false);
        NGUITools.SetActive(title.mSelected.gameObject, true);


        List<TitleBaseItem> dataList = TitleManager.GetInst().GetList();
        TitleItem titleItem = title.mTitle;
        // Exactly one of the wear and remove buttons is shown, depending on whether this title is
        // worn.
        NGUITools.SetActive(mWearBtn.widgetGo, !titleItem.wearFlag);
        NGUITools.SetActive(mRemoveBtn.widgetGo, titleItem.wearFlag);
        // Literal backslash-n sequences in the detail text become real line breaks, and the text
        // is prefixed with CommonTools.General_Black.
        mGainWay.text = CommonTools.General_Black + titleItem.detial.Replace("\\n", "\n");
        mValidity.text = titleItem.overTime;
        // Attribute rows are rebuilt on each selection, with every value prefixed by "+"; the
        // no-attribute label shows only when the list is empty.
        mDesTable.DestroyChildren();
        for (int i = 0; i < titleItem.attrItem.Count; i ++)
        {
            AttriTypeValueItem attribute  = titleItem.attrItem[i];
            GameObject attri = mDesTable.AddItemToTable(mDesLabelTemp.gameObject, i.ToString());
            TitleDesTemplate atr = attri.GetComponent<TitleDesTemplate>();
            atr.mAttrName.text = PropertyDefine.GetAttName(attribute.attriType, false);
            atr.mAttrValue.text = "+" + attribute.attriValue;
        }
        mDesTable.Reposition();
        mNoAttri.gameObject.SetActive(titleItem.attrItem.Count <= 0);
        // Selecting any title, worn or not, hides the role name label and shows the title display
        // in its place with a preview of that title.
        NGUITools.SetActive(mRoleName.gameObject, false);
        NGUITools.SetActive(mTitleDisplay.gameObject, true);
        onShowTitle(titleItem);
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer { get { return "main"; } }

    public override string Displayer { get { return "Main"; } }

    public override bool FullScreen { get { return true; } }

    public override void OnStop(object param = null)
    {
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Releases the preview render unit and nulls txChar, so a later Load3DCharacter builds a
        // new unit instead of reusing a released one.
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
    }

    public void OnClickClose()
    {
        SelfClose(null);
    }

    //佩戴称号按钮
    public void OnClickWear()
    {
        // Only sends the request; the UI changes in wearTitle once the reply arrives.
        C0641_TitleWearReqMessage req = new C0641_TitleWearReqMessage();
        req.titleId = mSelectTitleID;
        Notification notry = GameServerHelper.GetInstance().GetMessage(641);
        notry.SetData<C0641_TitleWearReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(notry);
    }

    //卸下称号按钮
    public void OnClickRemove()
    {
        C0644_TitleCanelReqMessage req = new C0644_TitleCanelReqMessage();
        req.titleId = mSelectTitleID;
        Notification notry = GameServerHelper.GetInstance().GetMessage(644);
        notry.SetData<C0644_TitleCanelReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(notry);
    }

    //佩戴称号成功回调
    public void wearTitle(object param)
    {
        C0641_TitleWearRespMessage resp = param as C0641_TitleWearRespMessage;
        // Replies whose id differs from the highlighted title are ignored, so a reply that arrives
        // after the user selected another title leaves the view unchanged.
        if (currTitle.mTitle.titleId != resp.titleId)
        {
            return;
        }

        NGUITools.SetActive(mTitleDisplay, true);
        NGUITools.SetActive(mRoleName.gameObject, false);
        NGUITools.SetActive(mWearBtn.widgetGo, false);
        NGUITools.SetActive(mRemoveBtn.widgetGo, true);
        NGUITools.SetActive(currTitle.mIsWear.gameObject, true);
        onShowTitle(currTitle.mTitle);
        // Moves the worn marker: the previous worn row's marker is hidden and that row is replaced
        // by the highlighted one.
        if (mWearTitleInCur != null)
        {
            NGUITools.SetActive(mWearTitleInCur.mIsWear.gameObject, false);
        }
        mWearTitleInCur = currTitle;
    }

    //卸下称号成功回调
    public void removeTitle(object param = null)
    {
        C0644_TitleCanelRespMessage resp = param as C0644_TitleCanelRespMessage;
        // Uses the same id check as wearTitle; on a match it restores the role name label, swaps
        // the buttons and clears the worn row.
        if (currTitle.mTitle.titleId != resp.titleId)
        {
            return;
        }
        NGUITools.SetActive(mTitleDisplay, false);
        NGUITools.SetActive(mRoleName.gameObject, true);
        NGUITools.SetActive(mWearBtn.widgetGo, true);
        NGUITools.SetActive(mRemoveBtn.widgetGo, false);
        NGUITools.SetActive(currTitle.mIsWear.gameObject, false);
        onShowTitle(null);
        mWearTitleInCur = null;
    }

    void onShowTitle(TitleItem title)
    {
        // Null clears the name text and hides the background image.
        if (title == null)
        {
            mTitleName.text = string.Empty;
            mTittleBg.gameObject.SetActive(false);
            return;
        }
        mTitleName.text = title.titleName;
        mTitleName.fontSize = title.titleEffectItem.fontSize;
        mTitleName.effectStyle = UILabel.Effect.Outline8;

        // The colors are applied only when titleName is non-empty; with an empty name, the label
        // keeps the colors it had before.
        if (!string.IsNullOrEmpty(title.titleName))
        {
            mTitleName.gradientTop = NGUIText.ParseColor24(title.titleEffectItem.titleColor, 0);
            mTitleName.gradientBottom = NGUIText.ParseColor24(title.titleEffectItem.gradualColor, 0);
            mTitleName.effectColor = NGUIText.ParseColor24(title.titleEffectItem.strokeColor, 0);
        }

        // The background is shown only when backImageId is non-empty and passes
        // CommonTools.IsNumic, so int.Parse below only receives strings that passed that check.
        if (string.IsNullOrEmpty(title.titleEffectItem.backImageId) || !CommonTools.IsNumic(title.titleEffectItem.backImageId))
        {
            mTittleBg.gameObject.SetActive(false);
        }
        else
        {
            mTittleBg.gameObject.SetActive(true);
            mTittleBg.IconID = int.Parse(title.titleEffectItem.backImageId);
            mTitleBgSpr.MakePixelPerfect();
        }
    }
    private void Load3DCharacter(int id)
    {
        // Builds the role's appearance data with the "Wing" body part removed, so the preview
        // never shows wings.
        SpriteProtoData rpd = SpriteProtoData.CreateRoleProtoData(false);
        if (rpd.bodypartDic.ContainsKey("Wing"))
        {
            rpd.bodypartDic.Remove("Wing");
        }
        // The first call creates the render unit, wires its texture into modelTexture, places and
        // turns the model, and switches the unit camera to a perspective view with a field of view
        // of 15 aimed one unit above the model. Later calls only swap the model's appearance and
        // restart the idle animation.
        if (txChar == null)
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(rpd);
            txChar.Enable();
            modelTexture.mainTexture = txChar.texture;
            txChar.model.AnimIdle();
            txChar.model.transform.position -= new Vector3(0, 0.6f, 40.5f);
            txChar.model.transform.localEulerAngles = new Vector3(0, 182, 0);

            RenderTextureUnit unit = RenderTextureMngr.Instance().Get(txChar.Name);
            characterRotate.SetRotate(-182f, 0f);
            unit.camera.orthographic = false;
            unit.camera.fieldOfView = 15;
            unit.camera.transform.LookAt(txChar.model.transform.position + Vector3.up);

        }
        else
        {
            txChar.model.ChangeView(rpd.bipResName, rpd.bodypartDic);
            txChar.model.AnimIdle();
        }
        // The rotate component is pointed at the model on every call, whether the unit was just
        // created or reused.
        characterRotate.target = txChar.model.transform;
        characterRotate.SetPerspectiveRotate();
    }
}
