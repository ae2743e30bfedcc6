/*
 * Runs a full-screen panel where one partner learns, upgrades and forgets skills using skill
 * books. Widgets are bound by GameObject name as the UI assembles, and the partner is chosen in
 * OnStart. OnOpenComplete then subscribes to study and inventory events before filling the book
 * grid, the partner header and the skill grid. The selected book lives in mSelectGoods and the
 * selected skill in mSelectSkill, and the study, forget and upgrade-panel requests read them.
 * Upgrading takes two steps: a 742 request asks for the panel, and the response handed to
 * RefreshUpgradePanel stores mSkillIndex, which the 741 upgrade request and ContinueUpgrade then
 * reuse.
 */
using System.Collections.Generic;
using Albenor.Commons.Network;
using UnityEngine;

public class FellowStudySkillUI : ASteinUIBase
{
    private UIToggle mOwnBookBtn;

    private UIToggle mAllBookBtn;

    private ContainerWidget mBookGrid;

    private UILabel mBookName;

    private UILabel mBookDesc;

    private GameObject mGetBtn;

    private ContainerWidget mGeniusGrid;

    private UILabel mFellowName;

    private UISprite mFellowQuality;

    private UIIcon mFellowIcon;

    private UILabel mFellowLevel;

    private GameObject mStudyBtn;

    private GameObject mOpenUpgradeBtn;

    private GameObject mForgetBtn;

    private GameObject mSkillInfoTips;

    private GameObject mUpgradePanel;

    private UILabel mUpgradeSkillNameLabel;

    private CommonConsumeHelper mUpgradeConsume;

    private GameObject mUpgradeSkill;

    private UILabel mUpgradeSkillDescLabel;

    private UILabel mUpgradeSkillDesc2Label;

    private UIButton mUpgradeBtn;

    private GameObject mSkillMax;

    /// <summary>
    /// The partner whose skills are shown. It is set in OnStart, and every refresh and request
    /// below reads it without a null check.
    /// </summary>
    public ProtoPartner.PartnerBaseItem mFellow;

    private ProtoGoodsCommon.GoodsBaseItem mSelectGoods;

    private ProtoPartner.PartnerSkillItem mSelectSkill;

    /// <summary>
    /// Skill index taken from the last 742 panel response. OnClickUpgrade and ContinueUpgrade use
    /// it rather than mSelectSkill, so the upgrade panel keeps targeting the skill it was opened
    /// for.
    /// </summary>
    private int mSkillIndex;

    /// <summary>
    /// Countdown that hides the skill tip. It is created on first use in ShowSkillInfoTips and
    /// released in OnStop.
    /// </summary>
    private SteinTimer mTimer;

    /// <summary>
    /// True while the skill tip is faded in, so a repeat show does not replay the fade-in tween.
    /// </summary>
    private bool mIsShowSkillInfoTips;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Fields are bound by matching the GameObject name. If a widget is renamed in the prefab,
        // its field stays null and the refresh methods that dereference it fail.
        switch (widget.widgetGo.name)
        {
            case "OwnBookBtn":
                mOwnBookBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "AllBookBtn":
                mAllBookBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "BookPanelGrid":
                mBookGrid = widget as ContainerWidget;
                FellowSkillBookItem fellowSkillBookItem = base.Module.LoadGameObject("FellowSkillBookTemplate").EnsureComponent<FellowSkillBookItem>();
                // Book grid clicks are routed to OnBookClick, which makes the clicked book the
                // current selection.
                mBookGrid.container.OnItemEvent += OnBookClick;
                mBookGrid.SetPrefab(fellowSkillBookItem);
                break;
            case "BookName":
                mBookName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "BookDesc":
                mBookDesc = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GetBtn":
                mGetBtn = widget.widgetGo;
                break;
            case "GeniusPanelGrid":
                mGeniusGrid = widget as ContainerWidget;
                FellowGeniusItem fellowGeniusItem = base.Module.LoadGameObject("GeniusTemplate").EnsureComponent<FellowGeniusItem>();
                mGeniusGrid.SetPrefab(fellowGeniusItem);
                break;
            case "FellowName":
                mFellowName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "FellowQuality":
                mFellowQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "FellowIcon":
                mFellowIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "FellowLevel":
                mFellowLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "StudyBtn":
                mStudyBtn = widget.widgetGo;
                break;
            case "OpenUpgradeBtn":
                mOpenUpgradeBtn = widget.widgetGo;
                break;
            case "ForgetBtn":
                mForgetBtn = widget.widgetGo;
                break;
            case "SkillInfoTips":
                mSkillInfoTips = widget.widgetGo;
                break;
            case "UpgradePanel":
                mUpgradePanel = widget.widgetGo;
                break;
            case "UpgradeSkillName":
                mUpgradeSkillNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "UpgradeConsume":
                // The consume helper is added as a new component on this widget when it assembles,
                // rather than looked up on it.
                mUpgradeConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                mUpgradeConsume.Init(false, true);
                break;
            case "UpgradeSkill":
                mUpgradeSkill = widget.widgetGo;
                break;
            case "UpgradeSkillDesc":
                mUpgradeSkillDescLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "UpgradeSkillDesc2":
                mUpgradeSkillDesc2Label = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "UpgradeBtn":
                mUpgradeBtn = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "Max":
                mSkillMax = widget.widgetGo;
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        mFellow = param as ProtoPartner.PartnerBaseItem;
        // When no partner is passed in, the first entry in the manager's list with state 1 is
        // used. The value may still be null, which OnOpenComplete handles.
        if (mFellow == null)
        {
            mFellow = FellowManager.GetInst().mFellowList.Find((ProtoPartner.PartnerBaseItem o) => o.state == 1);
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mSkillInfoTips.SetActive(false);
        mUpgradePanel.SetActive(false);
        // After a study event, both the skill grid and the book list are rebuilt. The book list is
        // also rebuilt on any inventory update so owned counts stay current. These handlers are
        // removed in OnCloseComplete.
        FellowManager.GetInst().OnSkillStudyInvoke += RefreshFellowGenius;
        FellowManager.GetInst().OnSkillStudyInvoke += RefreshFellowBookList;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt += RefreshFellowBookList;
        // With no partner the panel closes before any refresh, because every refresh reads
        // mFellow.
        if (mFellow == null)
        {
            SelfClose();
            return;
        }
        RefreshFellowBookList();
        RefreshFellowInfo();
        RefreshFellowGenius();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        FellowManager.GetInst().OnSkillStudyInvoke -= RefreshFellowGenius;
        FellowManager.GetInst().OnSkillStudyInvoke -= RefreshFellowBookList;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemsUpdateEvt -= RefreshFellowBookList;
        // Both grids are emptied on close so the next opening fills them again from current data.
        mBookGrid.container.Clear();
        mGeniusGrid.container.Clear();
    }

    public override void OnStop(object param = null)
    {
        // Unhooks and stops the tip timer so its tick cannot reach this panel after it stops. The
        // field is cleared so a later ShowSkillInfoTips builds a new timer.
        if (mTimer != null)
        {
            mTimer.OnSteinTimerEvent -= UpdateTimer;
            mTimer.StopTimer();
            mTimer = null;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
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

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.ScaleIn;
        }
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    public void OnClickOwnBook()
    {
        // A book counts as owned when the player holds more than zero of its goods id.
        List<ProtoGoodsCommon.GoodsBaseItem> list = FellowManager.GetInst().mAllBookList.FindAll((ProtoGoodsCommon.GoodsBaseItem o) => RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(o.commonItem.goodsId) > 0);
        // When nothing is owned, an alert is shown and the toggles are set back to the all-books
        // tab, leaving the grid as it was.
        if (list.Count == 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(73047));
            mOwnBookBtn.GetComponent<UIToggle>().Set(false);
            mAllBookBtn.GetComponent<UIToggle>().Set(true);
            return;
        }
        mBookGrid.container.Clear();
        mBookGrid.SetContents(list.ToArray(), -1);
        // Resets the scroll view to its start so the first book, which becomes the selection, is
        // in view.
        mBookGrid.widgetGo.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0f, 0f);
        mSelectGoods = list[0];
        RefreshSelectBookInfo();
    }

    public void OnClickAllBook()
    {
        mBookGrid.container.Clear();
        mBookGrid.SetContents(FellowManager.GetInst().mAllBookList.ToArray(), -1);
        mBookGrid.widgetGo.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0f, 0f);
        mSelectGoods = FellowManager.GetInst().mAllBookList[0];
        RefreshSelectBookInfo();
    }

    public void OnClickGetBook()
    {
        // Sends a 1020 request for the selected book's goods id with forceOpenUI set.
        ProtoProceed.C1020_ProceedReqMessage c1020_ProceedReqMessage = new ProtoProceed.C1020_ProceedReqMessage();
        c1020_ProceedReqMessage.goodsId = mSelectGoods.commonItem.goodsId;
        c1020_ProceedReqMessage.forceOpenUI = true;
        Notification message = GameServerHelper.GetInstance().GetMessage(1020);
        message.SetData(c1020_ProceedReqMessage);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    private void OnBookClick(int operation, ASUIItemBase item)
    {
        FellowSkillBookItem fellowSkillBookItem = item as FellowSkillBookItem;
        mSelectGoods = fellowSkillBookItem.mGoods;
        RefreshSelectBookInfo();
    }

    /// <summary>
    /// Rebuilds the book grid for whichever tab is active and keeps the selection valid. If the
    /// owned tab is on but nothing is owned, it first falls back to the all-books tab. On the owned
    /// tab, a selection that is no longer held is replaced by the first owned book. On the all tab,
    /// an existing selection is kept even if it is not in view.
    /// </summary>
    public void RefreshFellowBookList()
    {
        List<ProtoGoodsCommon.GoodsBaseItem> list = FellowManager.GetInst().mAllBookList.FindAll((ProtoGoodsCommon.GoodsBaseItem o) => RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(o.commonItem.goodsId) > 0);
        // Switching the toggles here turns the owned tab off, so the check below then takes the
        // all-books branch instead of indexing an empty owned list.
        if (list.Count == 0 && mOwnBookBtn.GetComponent<UIToggle>().value)
        {
            mOwnBookBtn.Set(false);
            mAllBookBtn.Set(true);
            mBookGrid.container.Clear();
            mBookGrid.SetContents(FellowManager.GetInst().mAllBookList.ToArray(), -1);
            mBookGrid.widgetGo.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0f, 0f);
            mSelectGoods = FellowManager.GetInst().mAllBookList[0];
        }
        if (mOwnBookBtn.GetComponent<UIToggle>().value)
        {
            mOwnBookBtn.Set(true);
            mAllBookBtn.Set(false);
            mBookGrid.container.Clear();
            List<ProtoGoodsCommon.GoodsBaseItem> list2 = FellowManager.GetInst().mAllBookList.FindAll((ProtoGoodsCommon.GoodsBaseItem o) => RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(o.commonItem.goodsId) > 0);
            mBookGrid.SetContents(list2.ToArray(), -1);
            // The current book stays selected while the player still holds at least one. For
            // example, after using the last copy its count is 0, so selection moves to the first
            // owned book.
            if (mSelectGoods == null || RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mSelectGoods.commonItem.goodsId) == 0)
            {
                mSelectGoods = list2[0];
            }
        }
        else
        {
            mOwnBookBtn.Set(false);
            mAllBookBtn.Set(true);
            mBookGrid.container.Clear();
            mBookGrid.SetContents(FellowManager.GetInst().mAllBookList.ToArray(), -1);
            if (mSelectGoods == null)
            {
                mSelectGoods = FellowManager.GetInst().mAllBookList[0];
            }
        }
        RefreshSelectBookInfo();
    }

    public void RefreshSelectBookInfo()
    {
        if (mSelectGoods == null)
        {
            return;
        }
        // The quality colour prefix is put in front of the name so the label is tinted by item
        // quality.
        mBookName.text = CommonTools.GetColorByQuality(mSelectGoods.commonItem.qualityType) + mSelectGoods.commonItem.name;
        mBookDesc.text = CommonTools.General_Black + mSelectGoods.commonItem.desc;
        // Walks the grid's children and checks only the item whose goods matches the selection.
        // Every other toggle is cleared, so a selection that is not in the grid leaves nothing
        // highlighted.
        foreach (Transform item in mBookGrid.widgetGo.transform)
        {
            FellowSkillBookItem component = item.GetComponent<FellowSkillBookItem>();
            component.mToggle.Set(component.mGoods == mSelectGoods);
        }
    }

    public void RefreshFellowInfo()
    {
        mFellowName.text = CommonTools.GetColorByQuality(mFellow.quality) + mFellow.partnerName;
        CommonTools.SetQuality(mFellowQuality, mFellow.quality);
        mFellowLevel.text = mFellow.upgradeItem.upgradeLevel.ToString();
        mFellowIcon.IconID = mFellow.iconId;
    }

    /// <summary>
    /// Hides all three skill buttons and rebuilds the skill grid from mFellow.skillItems. It then
    /// auto-selects the first skill with level 0 or below whose starLevel does not exceed the
    /// role's level. Example: levels [3,0,0], starLevels [1,20,40] at role level 25 selects index
    /// 1, checks its grid item and shows Study. If nothing matches, the buttons stay hidden and
    /// mSelectSkill keeps its previous value.
    /// </summary>
    public void RefreshFellowGenius()
    {
        mStudyBtn.SetActive(false);
        mOpenUpgradeBtn.SetActive(false);
        mForgetBtn.SetActive(false);
        mGeniusGrid.container.Clear();
        mGeniusGrid.SetContents(mFellow.skillItems.ToArray());
        mGeniusGrid.container.Reposition();
        for (int i = 0; i < mFellow.skillItems.Count; i++)
        {
            ProtoPartner.PartnerSkillItem partnerSkillItem = mFellow.skillItems[i];
            if (partnerSkillItem.level <= 0 && partnerSkillItem.starLevel <= RoleCharacter.GetInstance().Level)
            {
                // Grid item i corresponds to skillItems[i] because the grid was filled from that
                // same list just above.
                FellowGeniusItem fellowGeniusItem = mGeniusGrid.container.GetItem(i) as FellowGeniusItem;
                fellowGeniusItem.mClick.Set(true);
                mSelectSkill = partnerSkillItem;
                if (partnerSkillItem.level <= 0)
                {
                    mStudyBtn.SetActive(true);
                    mOpenUpgradeBtn.SetActive(false);
                    mForgetBtn.SetActive(false);
                }
                else
                {
                    mStudyBtn.SetActive(false);
                    mOpenUpgradeBtn.SetActive(true);
                    mForgetBtn.SetActive(true);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Makes the given skill the selection. An unlearned skill (level 0 or below) shows only Study.
    /// A learned one shows Upgrade and Forget and pops up its description tip.
    /// </summary>
    public void OnGeniusClick(object param)
    {
        ProtoPartner.PartnerSkillItem partnerSkillItem = param as ProtoPartner.PartnerSkillItem;
        mSelectSkill = partnerSkillItem;
        if (partnerSkillItem.level <= 0)
        {
            mStudyBtn.SetActive(true);
            mOpenUpgradeBtn.SetActive(false);
            mForgetBtn.SetActive(false);
        }
        else
        {
            mStudyBtn.SetActive(false);
            mOpenUpgradeBtn.SetActive(true);
            mForgetBtn.SetActive(true);
            ShowSkillInfoTips(partnerSkillItem);
        }
    }

    /// <summary>
    /// Sends the 748 study request for the selected skill slot and selected book. Both mSelectSkill
    /// and mSelectGoods must already be set.
    /// </summary>
    public void OnClickStudy()
    {
        ProtoPartner.C0748_PartnerStudySkillReqMessage c0748_PartnerStudySkillReqMessage = new ProtoPartner.C0748_PartnerStudySkillReqMessage();
        c0748_PartnerStudySkillReqMessage.partnerId = mFellow.partnerId;
        c0748_PartnerStudySkillReqMessage.indexId = mSelectSkill.indexId;
        c0748_PartnerStudySkillReqMessage.goodsId = mSelectGoods.commonItem.goodsId;
        Notification message = GameServerHelper.GetInstance().GetMessage(748);
        message.SetData(c0748_PartnerStudySkillReqMessage);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    public void OnClickOpenUpgrade()
    {
        mSkillInfoTips.SetActive(false);
        // A skill already at or above maxLevel opens the panel from local data without asking the
        // server.
        if (mSelectSkill.level >= mSelectSkill.maxLevel)
        {
            RefreshUpgradePanelForMax(mSelectSkill);
            return;
        }
        ProtoPartner.C0742_PartnerUpgradeSkillPanelReqMessage c0742_PartnerUpgradeSkillPanelReqMessage = new ProtoPartner.C0742_PartnerUpgradeSkillPanelReqMessage();
        c0742_PartnerUpgradeSkillPanelReqMessage.partnerId = mFellow.partnerId;
        c0742_PartnerUpgradeSkillPanelReqMessage.indexId = mSelectSkill.indexId;
        Notification message = GameServerHelper.GetInstance().GetMessage(742);
        message.SetData(c0742_PartnerUpgradeSkillPanelReqMessage);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// Used to refresh the upgrade panel for the same skill. It rereads the skill through
    /// FellowManager.GetSkill so a level gained by the last upgrade is seen. At max it renders
    /// locally; otherwise it requests new panel data for mSkillIndex.
    /// </summary>
    public void ContinueUpgrade()
    {
        ProtoPartner.PartnerSkillItem skill = FellowManager.GetInst().GetSkill(mFellow, mSkillIndex);
        if (skill.level >= skill.maxLevel)
        {
            RefreshUpgradePanelForMax(skill);
        }
        else
        {
            ProtoPartner.C0742_PartnerUpgradeSkillPanelReqMessage c0742_PartnerUpgradeSkillPanelReqMessage = new ProtoPartner.C0742_PartnerUpgradeSkillPanelReqMessage();
            c0742_PartnerUpgradeSkillPanelReqMessage.partnerId = mFellow.partnerId;
            c0742_PartnerUpgradeSkillPanelReqMessage.indexId = mSkillIndex;
            Notification message = GameServerHelper.GetInstance().GetMessage(742);
            message.SetData(c0742_PartnerUpgradeSkillPanelReqMessage);
            GameServerHelper.GetInstance().SendMessage(message);
        }
    }

    public void OnClickForget()
    {
        // Only asks for confirmation, with the skill name formatted into the message. The 743
        // remove request is sent from ConfirmSkillForget when the confirm button is chosen.
        AlertHelper.openAlert(ManualLangCommon.GetString(60110), string.Format(ManualLangCommon.GetString(73051), mSelectSkill.name), ManualLangCommon.GetString(12004), ConfirmSkillForget, ManualLangCommon.GetString(12005));
    }

    public void ConfirmSkillForget(object data)
    {
        ProtoPartner.C0743_PartnerRemoveSkillReqMessage c0743_PartnerRemoveSkillReqMessage = new ProtoPartner.C0743_PartnerRemoveSkillReqMessage();
        c0743_PartnerRemoveSkillReqMessage.partnerId = mFellow.partnerId;
        c0743_PartnerRemoveSkillReqMessage.indexId = mSelectSkill.indexId;
        Notification message = GameServerHelper.GetInstance().GetMessage(743);
        message.SetData(c0743_PartnerRemoveSkillReqMessage);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// Fills the upgrade panel from a C0742 panel response passed as param.
    /// </summary>
    public void RefreshUpgradePanel(object param)
    {
        if (param == null)
        {
            return;
        }
        ProtoPartner.C0742_PartnerUpgradeSkillPanelRespMessage c0742_PartnerUpgradeSkillPanelRespMessage = param as ProtoPartner.C0742_PartnerUpgradeSkillPanelRespMessage;
        // Responses for any other partner are ignored, so a reply for a partner this panel is not
        // showing cannot open the panel.
        if (c0742_PartnerUpgradeSkillPanelRespMessage.partnerId != mFellow.partnerId)
        {
            return;
        }
        // Stored before anything else so later upgrade and continue requests target the skill
        // named in this response.
        mSkillIndex = c0742_PartnerUpgradeSkillPanelRespMessage.indexId;
        mUpgradePanel.SetActive(true);
        ProtoPartner.PartnerSkillItem skill = FellowManager.GetInst().GetSkill(mFellow, c0742_PartnerUpgradeSkillPanelRespMessage.indexId);
        mUpgradeSkillNameLabel.text = skill.name;
        mUpgradeSkillDescLabel.text = CommonTools.General_Black + skill.detail;
        mUpgradeSkillDesc2Label.text = CommonTools.General_Black + c0742_PartnerUpgradeSkillPanelRespMessage.detail;
        // The icon, quality and level are found by child name under the upgrade skill widget, so
        // those children must keep these exact names.
        UIIcon icon = mUpgradeSkill.transform.Find("Icon").GetComponent<UIIcon>();
        icon.IconID = skill.iconId;
        UISprite qualitySprite = mUpgradeSkill.transform.Find("Quality").GetComponent<UISprite>();
        CommonTools.SetQuality(qualitySprite, skill.quality);
        UILabel levelLabel = mUpgradeSkill.transform.Find("Level").GetComponent<UILabel>();
        levelLabel.text = skill.level.ToString();
        mSkillMax.SetActive(skill.level >= skill.maxLevel);
        List<ItemCell> itemCell = CommonTools.GetItemCell(c0742_PartnerUpgradeSkillPanelRespMessage.tokenAndGoodsLiteItem);
        // With no cost items, the upgrade button and cost display are hidden, so no upgrade can be
        // sent from this panel.
        if (itemCell == null || itemCell.Count <= 0)
        {
            mUpgradeBtn.gameObject.SetActive(false);
            mUpgradeConsume.gameObject.SetActive(false);
            return;
        }
        mUpgradeBtn.gameObject.SetActive(true);
        mUpgradeConsume.gameObject.SetActive(true);
        // Only the first cost entry is shown, even when the response lists several.
        mUpgradeConsume.SetItemCell(itemCell[0]);
    }

    /// <summary>
    /// Shows the upgrade panel for a maxed skill from local data only. The second description is
    /// blank, and the upgrade button and cost are hidden.
    /// </summary>
    public void RefreshUpgradePanelForMax(ProtoPartner.PartnerSkillItem skill)
    {
        if (skill == null)
        {
            return;
        }
        mUpgradePanel.SetActive(true);
        mUpgradeSkillNameLabel.text = skill.name;
        mUpgradeSkillDescLabel.text = CommonTools.General_Black + skill.detail;
        mUpgradeSkillDesc2Label.text = string.Empty;
        UIIcon icon = mUpgradeSkill.transform.Find("Icon").GetComponent<UIIcon>();
        icon.IconID = skill.iconId;
        UISprite qualitySprite = mUpgradeSkill.transform.Find("Quality").GetComponent<UISprite>();
        CommonTools.SetQuality(qualitySprite, skill.quality);
        UILabel levelLabel = mUpgradeSkill.transform.Find("Level").GetComponent<UILabel>();
        levelLabel.text = skill.level.ToString();
        mUpgradeBtn.gameObject.SetActive(false);
        mUpgradeConsume.gameObject.SetActive(false);
        mSkillMax.SetActive(skill.level >= skill.maxLevel);
    }

    /// <summary>
    /// Sends the 741 upgrade request for mSkillIndex. The button is then greyed and disabled so
    /// rapid clicks cannot send repeats until EnableUpgradeBtn runs 0.4 seconds later.
    /// </summary>
    public void OnClickUpgrade()
    {
        ProtoPartner.C0741_PartnerUpgradeSkillReqMessage c0741_PartnerUpgradeSkillReqMessage = new ProtoPartner.C0741_PartnerUpgradeSkillReqMessage();
        c0741_PartnerUpgradeSkillReqMessage.partnerId = mFellow.partnerId;
        c0741_PartnerUpgradeSkillReqMessage.indexId = mSkillIndex;
        Notification message = GameServerHelper.GetInstance().GetMessage(741);
        message.SetData(c0741_PartnerUpgradeSkillReqMessage);
        GameServerHelper.GetInstance().SendMessage(message);
        SetUpgradeBtn(false);
        // Invoke looks the method up by its string name, so renaming EnableUpgradeBtn would leave
        // the button disabled.
        Invoke("EnableUpgradeBtn", 0.4f);
    }

    public void OnClickCloseUpgrade()
    {
        mUpgradePanel.SetActive(false);
    }

    /// <summary>
    /// Greying the sprite and disabling the UIButton are done together so the look always matches
    /// whether clicks are accepted.
    /// </summary>
    private void SetUpgradeBtn(bool isEnable)
    {
        mUpgradeBtn.transform.GetComponent<UISprite>().GraySprite(!isEnable);
        mUpgradeBtn.enabled = isEnable;
    }

    public void EnableUpgradeBtn()
    {
        SetUpgradeBtn(true);
    }

    /// <summary>
    /// Shows the skill's detail text in the tip. The fade-in plays only if the tip was hidden.
    /// </summary>
    public void ShowSkillInfoTips(ProtoPartner.PartnerSkillItem skill)
    {
        mSkillInfoTips.SetActive(true);
        UILabel component = mSkillInfoTips.transform.Find("Desc").GetComponent<UILabel>();
        component.text = skill.detail;
        if (!mIsShowSkillInfoTips)
        {
            TweenAlpha component2 = mSkillInfoTips.GetComponent<TweenAlpha>();
            component2.enabled = true;
            component2.PlayForward();
            component2.ResetToBeginning();
        }
        // The timer is created once and reused. Each call restarts it, so the tip hides three
        // seconds after the most recent show.
        if (mTimer == null)
        {
            mTimer = SteinTimer.GenerateCountDownTimer();
            mTimer.OnSteinTimerEvent += UpdateTimer;
        }
        mTimer.StartTimer(3f);
        mIsShowSkillInfoTips = true;
    }

    public void HideSkillInfoTips()
    {
        // Fades the tip out by playing its alpha tween in reverse and marks it hidden, so the next
        // show fades in again.
        TweenAlpha component = mSkillInfoTips.GetComponent<TweenAlpha>();
        component.enabled = true;
        component.PlayReverse();
        mIsShowSkillInfoTips = false;
    }

    public void UpdateTimer(SteinTimerEvent eventType, float[] paramArray)
    {
        // Only the countdown's TickOver event hides the tip; other timer events are ignored.
        if (eventType == SteinTimerEvent.TickOver)
        {
            HideSkillInfoTips();
        }
    }
}
