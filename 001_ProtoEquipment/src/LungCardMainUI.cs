/*
 * Drives a card-collection screen: a left list of card groups, a middle board of chip buttons, and
 * a right panel of stats, set bonuses and upgrade costs for the selected group. Widgets are bound
 * by name in OnPostWidgetAssemble, and OnOpenComplete then fills the list and either clicks its
 * first entry or asks the server for the stored group. Server replies are applied through the
 * public Update and Start methods, which write into the shared resp object and redraw from it.
 * GetCardNum is counted in SetMidRuneInfo and read later by the right panel and set grids, so the
 * board must be drawn first.
 */
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons;
using ProtoBase;
using static XBActorCommon;
using ProtoPuzzle;
using Albenor.Commons.Network;
using ProtoShop;
using ProtoCommon;

public class LungCardMainUI : ASteinUIBase
{
    private SUIContainerWidget leftCon;

    private SUILableWidget cardProLbl;
    private SUILableWidget fightPowerLbl;

    private SUILableWidget cardNameLbl;
    private SUILableWidget cardDesLbl;
    private SUILableWidget startLevelLbl;

    private GameObject mAvancedBtn;
    private UIGrid cardAttrGrid;
    private CommonConsumeHelper mConsume;
    private SUILableWidget addTotalAttrLbl;
    private GameObject attrTemplate;
    private GameObject attrTemplate1;

    private UIGrid packageAttrGrid;
    private SUIContainerWidget centerTipsAttrCon;
    private GameObject centerTipsObj;
    private SUILableWidget tipsCardPowerLbl;

    private SUILableWidget tipsCardNameLbl;

    private GameObject runeObjTemlate;

    /// <summary>
    /// Data for the group on screen; later replies write into it in place, so the panels always
    /// redraw from this one object.
    /// </summary>
    private C0880_PuzzleInfoRespMessage resp;
    /// <summary>
    /// Last chip-upgrade reply, kept so StartPlayAnim can read its target value and battle score on
    /// each timed tick.
    /// </summary>
    private C0884_PuzzlePointLevelUpRespMessage mMsg0884;

    private GameObject cardTipsObj;
    private UISprite cardTipsIcon;
    private SUIContainerWidget cardChipsTipCon;

    private SUILableWidget getCardDesLbl;
    private SUILableWidget singleTipsNameLbl;

    private SUILableWidget cardPackageNameLbl;
    private SUILableWidget cardPackageInfoLbl;
    private SUILableWidget openDesLbl;

    private GameObject consumeObj;

    private GameObject notetoObj;
    private GameObject truingBtn;
    private GameObject notetoBtn;
    private UILabel notetoBarLabel;
    private UISprite notetoBar;
    /// <summary>
    /// Set nowhere in this class.
    /// </summary>
    private int openGroupId;

    /// <summary>
    /// Created once on first use and restarted by each SetMidRuneInfo call.
    /// </summary>
    private SteinTimer timeDelay;

    private GameObject openAddAttrDesObj;

    private SUILableWidget nonOwnedLbl;
    /// <summary>
    /// Number of chips whose result flag is set, from 0 to the chip count; recounted in
    /// SetMidRuneInfo and compared with 8 to gate the advance controls.
    /// </summary>
    private int GetCardNum;
    private List<GameObject> NewCardObj = new List<GameObject>();

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
        // Without a param, resp keeps its earlier value, which may be null, and OnOpenComplete
        // then takes the list-click path.
        if (null == param)
        {
            return;
        }
        resp = param as C0880_PuzzleInfoRespMessage;
    }

    GameObject RoleTexture;
    GameObject mEffectObj;
    ParticleEffectProxy mEffect;

    public override void OnOpenBegin()
    {
        
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
		// Closes several other module screens before this one shows its content.
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_TITLE, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineArmyRank.MODULE_ID, 0, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_MAIN, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLungCard.MOUDLE_ID, XBModuleDefine.DefineLungCard.UI_Psychic, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineReincarnation.MODULE_ID, 0, null);

	    // The proxy is reused across opens; OnStop terminates it and sets it to null, so a new one
	    // is built here after each stop.
	    if (null == mEffect)
	    {
		    mEffect = new ParticleEffectProxy(mEffectObj);
	    }
		mEffect.SetAttachToPanel(true);
		mEffect.SetScale(1);
		mEffect.Play(23325.ToString(), false);

        // Paired with the removal in OnCloseComplete, so the handler is only live while the screen
        // is open.
        RoleCharacter.GetInstance().ActorModel.tokenAttChangeEvt += TokenAttChangeEvt;

        centerTipsObj.SetActive(false);
        cardTipsObj.SetActive(false);
        
        // left section
        leftCon.SetContents(LungCardInfoManager.GetInstance().GetCardItemList().ToArray(), -1);
        leftCon.container.Reposition();

        if (null == resp)
        {
            // With no stored group, clicking the first list entry selects a card through
            // CardItem's own handler; an empty list leaves the panels unfilled.
            if (leftCon.container.Count > 0)
            {
                (leftCon.container.GetItem(0) as CardItem).SelfObjOnClick(null);
            }
            return;
        }

        // Requests fresh data for the stored group instead of drawing from resp directly.
        C0880_PuzzleInfoReqMessage reqMessage = new C0880_PuzzleInfoReqMessage();
        reqMessage.groupId = resp.puzzleItem.groupId;
        Notification notification = GameServerHelper.GetInstance().GetMessage(880);
        notification.SetData(reqMessage);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public override int[] BackBgUI
    {
        get
        {
            return new int[] { 11, 0 };
        }
    }

    public override void OnStop(object param=null)
    {
      	if(null != mEffect)
	    {
		    mEffect.Terminate();
		    mEffect = null;
	    }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        RoleCharacter.GetInstance().ActorModel.tokenAttChangeEvt -= TokenAttChangeEvt;
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // Each container gets its row prefab here, so the SetContents calls later in this class
        // build rows from these prefabs.
        CardItem mCardItem = SteinGeneralUtils.EnsureComponent<CardItem>(Module.LoadGameObject("LeftCardItem"));
        leftCon.SetPrefab(mCardItem);

        LungTipsAttrItem mLungTipsAttrItem = SteinGeneralUtils.EnsureComponent<LungTipsAttrItem>(Module.LoadGameObject("LungTipsAttrItem"));
        centerTipsAttrCon.SetPrefab(mLungTipsAttrItem);

        LungTipsAttrItem mLungCardAttrItem = SteinGeneralUtils.EnsureComponent<LungTipsAttrItem>(Module.LoadGameObject("LungCardAttrItem"));
        cardChipsTipCon.SetPrefab(mLungCardAttrItem);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched by exact GameObject name; any name not listed is ignored and its
        // field stays null.
        switch (widget.widgetGo.name)
        {
            case "AttrContainer":
                cardAttrGrid = widget.widgetGo.GetComponent<UIGrid>();
                break;
            case "AttrPackageCon":
                packageAttrGrid = widget.widgetGo.GetComponent<UIGrid>();
                break;
            case "CenterTipsObj":
                centerTipsObj = widget.widgetGo;
                break;
            case "AttrLblTemplate":
                attrTemplate = widget.widgetGo;
                break;
            case "AttrLblTemplate1":
                attrTemplate1 = widget.widgetGo;
                break;
            case "RuneObjTemplate":
                runeObjTemlate = widget.widgetGo;
                break;
            case "ConsumeObj":
                consumeObj = widget.widgetGo;
                break;
            case "Consume":
                // The consume helper is added at assembly time, so mConsume exists before
                // UpdateRightPanel tries to show it.
                mConsume =  widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mConsume.Init(false,true);
                break;
            case "CardTipsObj":
                cardTipsObj = widget.widgetGo;
                break;
            case "AdvanceBtn":
                mAvancedBtn = widget.widgetGo;
                break;
            case "openAttrDesLbl":
                openAddAttrDesObj = widget.widgetGo;
                break;
            case "cardTipsicon":
                cardTipsIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "LeftContainer":
                leftCon = widget as SUIContainerWidget;
                break;
            case "tipsAttrCon":
                centerTipsAttrCon = widget as SUIContainerWidget;
                break;
            case "cardChipsAttrCon":
                cardChipsTipCon = widget as SUIContainerWidget;
                break;
            case "cardProgressLbl":
                cardProLbl = widget as SUILableWidget;
                break;
            case "fightPowerLbl":
                fightPowerLbl = widget as SUILableWidget;
                break;
            case "CardNameLbl":
                cardNameLbl = widget as SUILableWidget;
                break;
            case "CardDesLbl":
                cardDesLbl = widget as SUILableWidget;
                break;
            case "startLevelLbl":
                startLevelLbl = widget as SUILableWidget;
                break;
            case "CardAttrName":
                cardPackageNameLbl = widget as SUILableWidget;
                break;
            case "CardAttrInfo":
                cardPackageInfoLbl = widget as SUILableWidget;
                break;
            case "AddTotalAttrLbl":
                addTotalAttrLbl = widget as SUILableWidget;
                break;
            case "tipsFightLbl":
                tipsCardPowerLbl = widget as SUILableWidget;
                break;
            case "tipsCardNameLbl":
                tipsCardNameLbl = widget as SUILableWidget;
                break;
            case "CardTipsName":
                singleTipsNameLbl = widget as SUILableWidget;
                break;
            case "openDesLbl":
                openDesLbl = widget as SUILableWidget;
                break;
            case "NoOwnedLbl":
                nonOwnedLbl = widget as SUILableWidget;
                break;
            case "getCardDesLbl":
                getCardDesLbl = widget as SUILableWidget;
                break;
            case "Texture":
                RoleTexture = widget.widgetGo;
                break;
            case "Effect":
                mEffectObj = widget.widgetGo;
                break;
            case "Noteto":
                notetoObj = widget.widgetGo;
                break;
            case "truingBtn":
                truingBtn = widget.widgetGo;
                UIEventListener.Get(truingBtn).onClick = ClickTruingBtn;
                break;
            case "NotetoBtn":
                notetoBtn = widget.widgetGo;
                UIEventListener.Get(notetoBtn).onClick = ClickNotetoBtn;
                break;
            case "NotetoBarBg":
                // Needs a child named NotetoBar under this widget; the first UILabel found among
                // the children becomes the bar's text.
                notetoBar = widget.widgetGo.transform.Find("NotetoBar").GetComponent<UISprite>();
                notetoBarLabel = widget.widgetGo.GetComponentInChildren<UILabel>();
                break;
            case "PsychicBtn":
				// The click hands command 12 to the owning module; the particle effect on this
				// button is started once here, at assembly.
				UIEventListener.Get(widget.widgetGo).onClick = (go) =>
				{
                    Module.ProcessCustomCommand(12, true);
                };
                ParticleEffectProxy pe = new ParticleEffectProxy(widget.widgetGo);
                pe.SetAttachToPanel(true);
                pe.SetScale(1);
                pe.Play(26261.ToString(), false);
                break;
            case "Help":
                // Asks the server for the function description keyed PUZZLE_DETAIL.
                UIEventListener.Get(widget.widgetGo).onClick = (go) =>
                {
                    C0026_FunctionDescReqMessage reqMessage = new C0026_FunctionDescReqMessage();
                    reqMessage.funcName = "PUZZLE_DETAIL";
                    Notification notification = GameServerHelper.GetInstance().GetMessage(26);
                    notification.SetData(reqMessage);
                    GameServerHelper.GetInstance().SendMessage(notification);
                };
                break;
        }
    }

    /// <summary>
    /// 更新整个界面的内容, 用于重新进入游戏时的处理
    /// </summary>
    public void UpdateCardInfo(object parm)
    {
        // The order matters: SetMidRuneInfo recounts GetCardNum, which UpdateRightPanel and its
        // set grid then read.
        resp = parm as C0880_PuzzleInfoRespMessage;

        cardDesLbl.lable.text = resp.puzzleItem.detail;
        SetMidRuneInfo();
        UpdateRightPanel();
        ShowCardItemSelectItem(resp.puzzleItem.groupId); 
    }

    void TokenAttChangeEvt(int type, int value)
    {
        // Only attribute type 16 triggers a refresh; the request reuses the group id in resp, so
        // resp must already be set.
        if (type == 16)
        {
            C0880_PuzzleInfoReqMessage reqMessage = new C0880_PuzzleInfoReqMessage();
            reqMessage.groupId = resp.puzzleItem.groupId;
            Notification notification = GameServerHelper.GetInstance().GetMessage(880);
            notification.SetData(reqMessage);
            GameServerHelper.GetInstance().SendMessage(notification);
        }
    }

    private void SetMidRuneInfo()
    {
        NewCardObj.Clear();
        GetCardNum=0;
        // Counts opened chips; for example 5 of 8 set flags give GetCardNum 5 and a progress label
        // of 5 out of 8.
        for (int i = 0; i < resp.puzzleItem.chipItems.Count; i++)
        {
            if (resp.puzzleItem.chipItems[i].result)
            {
                GetCardNum++;
            }
        }
        
        // Chip buttons are found by their BoxCollider, and button i is paired with chipItems[i],
        // so their order must match the chip list.
        BoxCollider[] allBtn = RoleTexture.GetComponentsInChildren<BoxCollider>();
        for (int i = 0; i < allBtn.Length; i++)
        {
       
            UISprite cardIcon = allBtn[i].GetComponent<UISprite>();
            // Not opened gives "hd2"; opened with expend at or above maxExpend gives "hd3"; opened
            // but not full gives "hd".
            cardIcon.spriteName = resp.puzzleItem.chipItems[i].result ? (resp.puzzleItem.chipItems[i].expend >= resp.puzzleItem.chipItems[i].maxExpend
                ? "hd3": "hd") : "hd2";
            // The button is renamed to its index so CardIconOnClick can parse the chip position
            // back from the name.
            allBtn[i].name = i.ToString();

            UIEventListener.Get(allBtn[i].gameObject).onClick = CardIconOnClick;

            UILabel cardNameLbl = allBtn[i].gameObject.transform.Find("Name").GetComponent<UILabel>();
            cardNameLbl.text = resp.puzzleItem.puzzleName;
        }

       
        Transform bg = RoleTexture.transform.Find("Bg");
        // The background sprite is named after the group id, so every group id needs a sprite of
        // that name in the atlas.
        bg.GetComponent<UISprite>().spriteName = resp.puzzleItem.groupId.ToString();

        cardProLbl.lable.text = string.Format(ManualLangCommon.GetString(403), GetCardNum, 8);

        PuzzleDataItem cardItemInfo = LungCardInfoManager.GetInstance().GetCardItemByGroupId(resp.puzzleItem.groupId);

        if (null == timeDelay)
        {
            timeDelay = SteinTimer.GenerateCountDownTimer();
            timeDelay.OnSteinTimerEvent += HandleOnOpenCardTimerEvent;
        }

        // Each redraw restarts the 3-second countdown; when it completes, the handler below hides
        // every object still listed in NewCardObj.
        timeDelay.StartTimer(3.0f, 0.0f);
    }

  private  void HandleOnOpenCardTimerEvent(SteinTimerEvent eventType, params float[] paramArray)
    {
        if (eventType == SteinTimerEvent.TimerComplete) 
        {
            // The null check on each entry skips objects that were destroyed or never set.
            for (int i = 0; null != NewCardObj && i < NewCardObj.Count; i++) 
            {
                if (null != NewCardObj[i]) 
                {
                    NewCardObj[i].SetActive(false);
                }
            }
        }
    }

  int goodsindex;//当前点击的升级符文的序列,传给服务器为goodsid
    void ClickTruingBtn(object obj)
    {
        // Shows the upgrade panel for the chip last chosen in CardIconOnClick.
        NGUITools.SetActive(notetoObj,true);
        NGUITools.SetActive(truingBtn,false);
        notetoBarLabel.text = resp.puzzleItem.chipItems[goodsindex].expend + "/" + resp.puzzleItem.chipItems[goodsindex].maxExpend;
        // The 1f factor forces float division; expend 30 of maxExpend 120 fills the bar to 0.25.
        notetoBar.fillAmount =   1f *resp.puzzleItem.chipItems[goodsindex].expend / resp.puzzleItem.chipItems[goodsindex].maxExpend;
    }

    private long Exper;//用来保存计算过程中的灵魂结晶值

    void ClickNotetoBtn(object obj)
    {
        C0884_PuzzlePointLevelUpReqMessage reqMessage = new C0884_PuzzlePointLevelUpReqMessage();
        reqMessage.groupId = resp.puzzleItem.groupId;
        // goodsindex picks the chip, but the server receives that chip's goodsId, not the index.
        reqMessage.pointId = resp.puzzleItem.chipItems[goodsindex].goodsId;
        Notification notification = GameServerHelper.GetInstance().GetMessage(884);
        notification.SetData(reqMessage);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    void CardIconOnClick(GameObject go)
    {
        // The name was set to the chip index in SetMidRuneInfo; goodsindex is stored here so the
        // upgrade buttons act on this chip.
        int index = int.Parse(go.name);
        goodsindex = index;
        if (index < 0)
        {
            return;
        }

        cardTipsObj.SetActive(true);
        
        singleTipsNameLbl.lable.text = resp.puzzleItem.chipItems[index].chipName;
        
        List<AttriTypeValueItem> attrList = resp.puzzleItem.chipItems[index].attrItem;
        // Old rows are cleared before the new list is set, so attributes of the chip shown before
        // do not remain.
        cardChipsTipCon.container.Clear();
        cardChipsTipCon.SetContents(attrList.ToArray(), -1);
        cardChipsTipCon.container.Reposition();

        // Both upgrade controls start hidden, and only the branch for an opened, not-full chip
        // whose earlier chips are all full shows the panel.
        NGUITools.SetActive(notetoObj, false);
        NGUITools.SetActive(truingBtn, false);

        if (resp.puzzleItem.chipItems[index].result)
        {
            bool preAllLv = true;
            // Every chip before this one must be opened and full; for index 3, chips 0 to 2 all
            // need expend at or above maxExpend, else message 47217 shows.
            for (int j = 0; j < index; j++)
            {
                    if ((!resp.puzzleItem.chipItems[j].result) || (resp.puzzleItem.chipItems[j].expend < resp.puzzleItem.chipItems[j].maxExpend))//没开启 || 洗练值未满足
                    {
                        preAllLv = false;
                        break;
                    }
            }
            nonOwnedLbl.lable.text = string.Empty;
            getCardDesLbl.lable.text = string.Empty;
            if (!preAllLv)//此处判断下个卡槽是否开启
            {
                 getCardDesLbl.lable.text = ManualLangCommon.GetString(47217);
            }
            else
            {
                if (resp.puzzleItem.chipItems[index].expend >= resp.puzzleItem.chipItems[index].maxExpend)
                {
                    getCardDesLbl.lable.text = ManualLangCommon.GetString(47218);//符文已洗练至最高级
                }
                else
                {
                    NGUITools.SetActive(notetoObj, true);
                    notetoBarLabel.text = resp.puzzleItem.chipItems[goodsindex].expend + "/" + resp.puzzleItem.chipItems[goodsindex].maxExpend;
                    notetoBar.fillAmount = (1.0f * resp.puzzleItem.chipItems[goodsindex].expend) / resp.puzzleItem.chipItems[goodsindex].maxExpend;
                }
            }

        }
        else//此处显示未开启
        {
            nonOwnedLbl.lable.text = ManualLangCommon.GetString(47107);
            // For a chip not yet opened, the chip's own desc text explains how to get it.
            getCardDesLbl.lable.text = resp.puzzleItem.chipItems[index].desc;
            NGUITools.SetActive(truingBtn, false);
        }

        // Icons repeat every 11 groups; group 14 uses sprite "3".
        cardTipsIcon.spriteName = ( resp.puzzleItem.groupId  % 11).ToString();//图标名以0开始
    }

    public void CloseRuneTipsOnClick()
    {
        cardTipsObj.SetActive(false);
    }

    /// <summary>
    /// 设置符文的名称
    /// </summary>
    private void SetCardName()
    {
        // Trim applies only to the title; the set label below uses the raw name.
        string cardName = resp.puzzleItem.puzzleName.Trim();

        if (resp.puzzleItem.puzzleStrengthenAttrItem.strengthenLevel > 0)
        {
            // A name "X" at strengthen level 3 shows as "X+3"; level 0 shows the bare name.
            cardNameLbl.Text = string.Format("{0}+{1}", cardName, resp.puzzleItem.puzzleStrengthenAttrItem.strengthenLevel);
        }
        else
        {
            cardNameLbl.Text = cardName;
        }

        // The bracketed hex codes are NGUI colour tags; with 5 chips the text ends in (5/8) in the
        // second colour.
        cardPackageNameLbl.Text = string.Format("[3B385E]{0}[852222]({1}/8)", resp.puzzleItem.puzzleName, GetCardNum);
        cardPackageInfoLbl.Text = resp.suitInfo;
    }

    /// <summary>
    /// 更新整个卡片的信息
    /// </summary>
    private void UpdateRightPanel()
    {
        // Reads GetCardNum and the shown resp fields, so SetMidRuneInfo has to run first for the
        // counts to be current.
        fightPowerLbl.lable.text = resp.battleScore.ToString();

        SetCardName();
        SetCardAttrGrid(resp.puzzleItem.puzzleStrengthenAttrItem.attrItem);

        SetPackageAttrGrid(resp.puzzleItem.puzzleSuitAttrItems);

        PuzzleDataItem puzzleData = LungCardInfoManager.GetInstance().GetCardItemByGroupId(resp.puzzleItem.groupId);
        // The start-level hint is empty once the player's level reaches the group's open level;
        // otherwise the required level is shown in red.
        if (RoleCharacter.GetInstance().Level >= puzzleData.openLevel)
        {
            startLevelLbl.Text = "";
        }
        else
        {
            startLevelLbl.Text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(73113), "[ff0000]"+ puzzleData.openLevel.ToString()+"[-]");
        }

        // The rate is a fraction scaled to percent, so a rate of 0.5 is shown as 50 followed by %.
        addTotalAttrLbl.lable.text = CommonTools.General_Black + ManualLangCommon.GetString(55125)+ string.Format("{0}{1}%", ManualLangCommon.GetString(47106), resp.puzzleItem.puzzleStrengthenAttrItem.rate * 100);

        // Below 8 opened chips only the description shows; at 8 or more the cost, advance button
        // and total bonus label show instead.
        openAddAttrDesObj.gameObject.SetActive(GetCardNum < 8);

        consumeObj.SetActive(GetCardNum >= 8);
        mAvancedBtn.SetActive(GetCardNum >= 8);
        addTotalAttrLbl.widgetGo.SetActive(GetCardNum >= 8);
        openDesLbl.Text = string.Empty;

        // At max level all upgrade controls are hidden, whatever the chip count, and openDesLbl is
        // moved to where the description object sits.
        if (resp.puzzleItem.puzzleStrengthenAttrItem.maxLevel)
        {
            consumeObj.SetActive(false);
            mAvancedBtn.SetActive(false);
            addTotalAttrLbl.widgetGo.SetActive(false);
            openDesLbl.lable.text=ManualLangCommon.GetString(47215);
            openDesLbl.widgetGo.transform.position = openAddAttrDesObj.transform.position;
        }
        else
        {
            // Only the first token in the cost list is shown.
            if (resp.puzzleItem.tokenItem.tokens.Count > 0)
            {
				mConsume.gameObject.SetActive(true);
				ItemCell itemCell = CommonTools.GetItemCellForTokenType(resp.puzzleItem.tokenItem.tokens[0].type,
																 resp.puzzleItem.tokenItem.tokens[0].num);
				mConsume.SetItemCell(itemCell);
				// The count is coloured by whether the player holds enough; holding 50 of a needed
				// 80 gives the second colour and "50/80".
				mConsume.transform.Find("num").GetComponent<UILabel>().text = string.Format("{0}{1}/{2}",RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(resp.puzzleItem.tokenItem.tokens[0].type) >= resp.puzzleItem.tokenItem.tokens[0].num ? "[3B385E]" : "[852222]", RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(resp.puzzleItem.tokenItem.tokens[0].type), resp.puzzleItem.tokenItem.tokens[0].num);
            }
            else
            {
				mConsume.gameObject.SetActive(false);
            }
        }
    }

    private void SetCardAttrGrid(List<AttriTypeValueItem> attrList)
    {
        // Rows from the last call are destroyed first, so repeat calls never stack duplicates.
        cardAttrGrid.DestroyChildren();

        for (int i = 0; i < attrList.Count; i++)
        {
            // Each row is cloned from attrTemplate and named by its index; the value goes to the
            // child named Value with a plus sign in front.
            UILabel lable = cardAttrGrid.AddItemToTable(attrTemplate, i.ToString(), false).GetComponent<UILabel>();
            lable.text =  PropertyDefine.GetAttName(attrList[i].attriType, false);
            UILabel valueLable = lable.transform.Find("Value").GetComponent<UILabel>();
            valueLable.text = "+" + CommonTools.GetAttrValue(attrList[i].attriType, attrList[i].attriValue) ;

        }
        cardAttrGrid.Reposition();
    }

    private void SetPackageAttrGrid(List<PuzzleSuitAttrItem> attrList)
    {
        packageAttrGrid.DestroyChildren();

        for (int i = 0; i < attrList.Count; i++)
        {
            UILabel lable = packageAttrGrid.AddItemToTable(attrTemplate1, i.ToString(), false).GetComponent<UILabel>();
            // A set bonus turns green once enough chips are opened; with 5 opened and thresholds
            // 2, 4 and 6, the first two are green and the last is black.
            if (GetCardNum >= attrList[i].suitNum)
            {
                // Only the first attribute of each set entry is shown in the row.
                lable.text = string.Format(CommonTools.Green + ManualLangCommon.GetString(404), attrList[i].suitNum, PropertyDefine.GetAttName(attrList[i].attrItem[0].attriType, false), attrList[i].attrItem[0].attriValue);
            }
            else
            {
                lable.text = string.Format(CommonTools.General_Black + ManualLangCommon.GetString(404), attrList[i].suitNum, PropertyDefine.GetAttName(attrList[i].attrItem[0].attriType, false), attrList[i].attrItem[0].attriValue);
            }
        }
        packageAttrGrid.Reposition();
    }

    /// <summary>
    /// 请求更新卡片的属性相关信息
    /// </summary>
    /// <param name="param"></param>
    public void UpdateCardAttr(object param)
    {
        // Reply to the advance request; only strengthen data, token cost and battle score are
        // copied into resp, while the chip and set data stay as they were.
        C0881_PuzzleLevelUpRespMessage mMsg = param as C0881_PuzzleLevelUpRespMessage;

        resp.puzzleItem.puzzleStrengthenAttrItem = mMsg.puzzleStrengthenAttrItem;
        resp.puzzleItem.tokenItem = mMsg.token;
        resp.battleScore = mMsg.battleScore;

        UpdateRightPanel();

        // Only the left entry for the reply's group redraws, not the whole list.
        ShowCardItemCon(mMsg.groupId);
    }

    /// <summary>
    /// 更新左侧CardItem的显示
    /// </summary>
    /// <param name="groupid"></param>
    private void ShowCardItemCon(int groupid)
    {
        for (int i = 0; i < leftCon.container.Count; i++)
        {
            CardItem item = leftCon.container.GetItem(i) as CardItem;
            // Every item's data is cast to PuzzleDataItem, so the list must only hold that type.
            if ((item.GetData() as PuzzleDataItem).groupId == groupid)
            {
                item.UpdateContents();
            }
        }
    }

    /// <summary>
    /// 点击左侧item来显示点击的那一个
    /// </summary>
    /// <param name="groupid"></param>
    private void ShowCardItemSelectItem(int groupid)
    {
        // Marks the toggle of each entry with the matching group and clears all others, so the
        // list highlight follows the group on screen.
        for (int i = 0; i < leftCon.container.Count; i++)
        {
            CardItem item = leftCon.container.GetItem(i) as CardItem;
            if ((item.GetData() as PuzzleDataItem).groupId == groupid)
            {
                item.gameObject.GetComponent<UIToggle>().Set(true);
            }
            else
            {
                item.gameObject.GetComponent<UIToggle>().Set(false);
            }
        }
    }

    public void LeftAttrBtnOnClick()
    {
        // Sends message 883 with no fields set.
        C0883_PuzzleAllAttrRespMessage reqMessage = new C0883_PuzzleAllAttrRespMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(883);
        notification.SetData(reqMessage);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void ShowTipsPanelInfo(List<AttriTypeValueItem> attrList, int fightPower)
    {
        centerTipsObj.SetActive(true);

        tipsCardPowerLbl.lable.text = fightPower.ToString();
        tipsCardNameLbl.lable.text = ManualLangCommon.GetString(47104);

        // Clears old rows before setting the new list, so earlier tips do not remain.
        centerTipsAttrCon.container.Clear();
        centerTipsAttrCon.SetContents(attrList.ToArray(), -1);
    }

    /// <summary>
    /// 状态信息传回来后，开始洗练
    /// </summary>
    public void StartNotetoForCard(C0884_PuzzlePointLevelUpRespMessage data)
    {
        mMsg0884 = data;
        // Only the chip at goodsindex is updated, so goodsindex must still point at the chip that
        // was sent in ClickNotetoBtn.
        resp.puzzleItem.chipItems[goodsindex].expend = data.expend;
        resp.puzzleItem.puzzleSuitAttrItems.Clear();
        // The set list is replaced whole rather than merged, so entries missing from the reply
        // disappear.
        resp.puzzleItem.puzzleSuitAttrItems.AddRange(data.puzzleSuitAttrItems);
        resp.suitInfo = data.suitInfo;
        // Once the chip is full, the board is redrawn so its sprite switches to the full state;
        // this also restarts the 3-second timer.
        if(resp.puzzleItem.chipItems[goodsindex].expend>=resp.puzzleItem.chipItems[goodsindex].maxExpend)
        {
            SetMidRuneInfo();
        }

        Exper = 0;

        // InvokeRepeating finds the method by its name string, so renaming StartPlayAnim breaks
        // the animation and the CancelInvoke call inside it.
        InvokeRepeating("StartPlayAnim", 0.0f, 0.05f);
    }

    private void StartPlayAnim()
    {
        if(Exper < mMsg0884.expend)
        {
            // Each 0.05 s tick adds one twenty-fifth of maxExpend; with maxExpend 100 the step is
            // 4, so a target of 60 is reached after 15 ticks, about 0.75 s.
            Exper += (resp.puzzleItem.chipItems[goodsindex].maxExpend / 25);
            notetoBarLabel.text = Exper + "/" + resp.puzzleItem.chipItems[goodsindex].maxExpend;
            notetoBar.fillAmount = (1.0f * Exper) / resp.puzzleItem.chipItems[goodsindex].maxExpend;
        }
        else
        {
            // Snaps to the exact stored value, since the last step may overshoot the target.
            Exper = resp.puzzleItem.chipItems[goodsindex].expend;
            notetoBarLabel.text = Exper + "/" + resp.puzzleItem.chipItems[goodsindex].maxExpend;
            notetoBar.fillAmount = (1.0f * Exper) / resp.puzzleItem.chipItems[goodsindex].maxExpend;
            CancelInvoke("StartPlayAnim");
            // Battle score, set text and set grid are applied only here, after the bar finishes,
            // so they change when the animation ends.
            fightPowerLbl.lable.text = mMsg0884.battleScore.ToString();
            cardPackageInfoLbl.Text = mMsg0884.suitInfo;
            SetPackageAttrGrid(resp.puzzleItem.puzzleSuitAttrItems);
            // Equality with maxExpend ends upgrading for this chip, hiding both controls and
            // showing the max-level text.
            if (mMsg0884.expend == resp.puzzleItem.chipItems[goodsindex].maxExpend)
            {
                NGUITools.SetActive(truingBtn, false);
                NGUITools.SetActive(notetoObj, false);
                getCardDesLbl.lable.text = ManualLangCommon.GetString(47218);
            }
        }
    }

    public void ShopBtnOnClick()
    {
        C0470_ShopInfoReqMessage reqMessage = new C0470_ShopInfoReqMessage();
        // The shop id comes from the manager, not from the group on screen.
        reqMessage.shopId = LungCardInfoManager.GetInstance().ShopId;
        Notification notification = GameServerHelper.GetInstance().GetMessage(470);
        notification.SetData(reqMessage);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void CloseTipOnClick()
    {
        centerTipsObj.SetActive(false);
    }

    public void AdvanceBtnOnClick()
    {
        //进阶
        C0881_PuzzleLevelUpReqMessage reqMessage = new C0881_PuzzleLevelUpReqMessage();
        reqMessage.groupId = resp.puzzleItem.groupId;
        Notification notification = GameServerHelper.GetInstance().GetMessage(881);
        notification.SetData(reqMessage);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
}
