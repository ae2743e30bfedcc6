/*
 * Shows the final ranking screen for four phases from a rank response message. The response passed
 * to OnStart goes through Refresh, which builds the group tabs, the three podium slots, the
 * remaining list rows and the player's own rank line. The phase tab buttons and the group tabs all
 * end in Send, which posts a 2101 request carrying a phase and a group. mPhaseID holds the phase
 * of the last response Refresh showed, so a group tab click asks for another group within that
 * phase. TombKingFinalRankTab, TombKingFinalRankTemplate and TombKingGoodsItem are the item types
 * placed in containers, and the goods item also opens an item tip.
 */
using System;
using System.Text;
using UnityEngine;
using Albenor.Commons.Network;
using ProtoFourSeas;

public class TombKingFinalRankUI : ASteinUIBase
{
    //分页签1
    private UIToggle mTabBtn;
    private UIToggle mTab1Btn;
    private UIToggle mTab2Btn;
    private UIToggle mTab3Btn;
    private ContainerWidget mTabContain;
    //表格
    private ContainerWidget mRankContain;

    private GameObject mRank1;
    private GameObject mRank2;
    private GameObject mRank3;

    private UILabel mMyInfoLabel;//右侧信息
    private UILabel mListTitleLabel;

    private GameObject mMain;
    private GameObject mDefault;//无数据

    /// <summary>
    /// Phase of the response Refresh last showed; it stays 0 until the first Refresh, and
    /// TabContainInvoke sends it with the clicked group.
    /// </summary>
    private int mPhaseID = 0;

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    /// <summary>
    /// Binds child widgets by GameObject name, so the prefab's names must match these cases
    /// exactly; any other name is ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Tab0":
                mTabBtn = widget.widgetGo.GetComponent<UIToggle>();
                return;
            case "Tab1":
                mTab1Btn = widget.widgetGo.GetComponent<UIToggle>();
                return;
            case "Tab2":
                mTab2Btn = widget.widgetGo.GetComponent<UIToggle>();
                return;
            case "Tab3":
                mTab3Btn = widget.widgetGo.GetComponent<UIToggle>();
                return;
            case "TabContain":
                mTabContain = widget as ContainerWidget;
                return;
            case "RankContain":
                mRankContain = widget as ContainerWidget;
                return;
            case "MyInfo":
                mMyInfoLabel = widget.widgetGo.GetComponent<UILabel>();
                return;
            case "1":
                mRank1 = widget.widgetGo;
                return;
            case "2":
                mRank2 = widget.widgetGo;
                return;
            case "3":
                mRank3 = widget.widgetGo;
                return;
            case "ListTitle":
                mListTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Main":
                mMain = widget.widgetGo;
                return;
            case "Default":
                mDefault = widget.widgetGo;
                return;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Both container prefabs must be set here, before Refresh adds group tabs and rank rows to
        // the containers.
        TombKingFinalRankTab tabItempe = SteinGeneralUtils.EnsureComponent<TombKingFinalRankTab>(Module.LoadGameObject("TombKingFinalRankTab"));
        mTabContain.SetPrefab(tabItempe);        

        TombKingFinalRankTemplate rankItem = SteinGeneralUtils.EnsureComponent<TombKingFinalRankTemplate>(Module.LoadGameObject("TombKingFinalRankTemplate"));
        mRankContain.SetPrefab(rankItem);
    }

    public override void OnStart(object param = null)
    {
        // With no response the screen neither subscribes to group tab events nor fills anything.
        if (param == null) return;
        mTabContain.container.OnItemEvent += TabContainInvoke;
        Refresh(param);

        // A current phase of -1 shows all four tabs; otherwise tab n appears only once the phase
        // reaches n+1, e.g. phase 3 shows Tab0 to Tab2 and hides Tab3.
        if (TombKingData.GetInstance().mCurPhaseID == -1)
        {
            mTabBtn.gameObject.SetActive(true);
            mTab1Btn.gameObject.SetActive(true);
            mTab2Btn.gameObject.SetActive(true);
            mTab3Btn.gameObject.SetActive(true);
        }
        else
        {
            mTabBtn.gameObject.SetActive(true);
            mTab1Btn.gameObject.SetActive(TombKingData.GetInstance().mCurPhaseID >= 2);
            mTab2Btn.gameObject.SetActive(TombKingData.GetInstance().mCurPhaseID >= 3);
            mTab3Btn.gameObject.SetActive(TombKingData.GetInstance().mCurPhaseID >= 4);
        }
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
    }

    public override void OnStop(object param = null)
    {
        // Undoes the subscription made in OnStart.
        mTabContain.container.OnItemEvent -= TabContainInvoke;
    }


    //Btn
    public void OnClickClose()
    {
        SelfClose();
    }

    public void OnClickTab()//万妖之王
    {
        // In phase 1 the groups are careers, so it asks for the player's own career; the other
        // phases start at group 0.
        Send(1, RoleCharacter.GetInstance().PlayerModel.Career);
    }

    public void OnClickTab1()//天下第一
    {
        Send(2, 0);
    }

    public void OnClickTab2()//跨服天下第一
    {
        Send(3, 0);
    }

    public void OnClickTab3()//跨服总帮会
    {
        Send(4, 0);
    }

    /// <summary>
    /// eventOp is the mID of the clicked group tab, raised by TombKingFinalRankTab.OnClickSelect.
    /// </summary>
    public void TabContainInvoke(int eventOp, ASUIItemBase item)
    {
        Send(mPhaseID, eventOp);
    }

    private void Send(int phaseID,int groupID)
    {
        C2101_FourSeasRankMoreReqMessage proto = new C2101_FourSeasRankMoreReqMessage();
        proto.phaseId = phaseID;
        proto.groupId = groupID;
        Albenor.Commons.Network.Notification req = GameServerHelper.GetInstance().GetMessage(2101);//发给服务器PROTO对应的Message
        req.SetData(proto);
        GameServerHelper.GetInstance().SendMessage(req);
    }

    public void Refresh(object param)
    {
        // The param must be a rank response. mPhaseID is stored first, so the tab toggles below
        // and later group clicks use the new phase.
        C2101_FourSeasRankMoreRespMessage proto = param as C2101_FourSeasRankMoreRespMessage;
        mPhaseID = proto.phaseId;

        // Phases 1 to 4 check exactly one phase tab; any other phase value checks none.
        mTabBtn.Set(mPhaseID == 1);
        mTab1Btn.Set(mPhaseID == 2);
        mTab2Btn.Set(mPhaseID == 3);
        mTab3Btn.Set(mPhaseID == 4);

        // Phase 1 always builds six career tabs with ids 0 to 5. The response's groupId picks
        // which tab item is checked.
        if (mPhaseID == 1)
        {
            mTabContain.container.Clear();
            for (int i = 0; i < 6; i++)
            {
                TombKingFinalRankTabData rankTabData = new TombKingFinalRankTabData();
                rankTabData.mID = i;
                rankTabData.mName = CommonTools.GetCareerName(i);
                mTabContain.container.AddItem(rankTabData);
            }
            mTabContain.container.Reposition();
            TombKingFinalRankTab tab = mTabContain.container.GetItem(proto.groupId) as TombKingFinalRankTab;
            tab.mClickBtn.Set(true);
            if (mListTitleLabel != null)
            {
                mListTitleLabel.text = ManualLangCommon.GetString(1000947, false);
            }
        }
        else
        {
            mTabContain.container.Clear();
            // Other phases build maxGroupNum tabs. Phase 4 gives every tab the same label; the
            // others are numbered from 1, so group 0 is shown as 1.
            for (int i = 0; i < proto.maxGroupNum; i++)
            {
                TombKingFinalRankTabData rankTabData = new TombKingFinalRankTabData();
                rankTabData.mID = i;
                if (mPhaseID == 4)
                {
                    rankTabData.mName = ManualLangCommon.GetString(94220, false);
                }
                else
                {
                    rankTabData.mName = string.Format(ManualLangCommon.GetString(94219, false), i + 1);
                }
                mTabContain.container.AddItem(rankTabData);
            }
            mTabContain.container.Reposition();
            TombKingFinalRankTab tab = mTabContain.container.GetItem(proto.groupId) as TombKingFinalRankTab;
            tab.mClickBtn.Set(true);
            if (mListTitleLabel != null)
            {
                mListTitleLabel.text = ManualLangCommon.GetString(27411, false);
            }
        }

        // With no ranks, the Default panel replaces Main and the own-rank line is cleared. The
        // group tabs built above stay in place.
        if (proto.ranks == null || proto.ranks.Count <= 0)
        {
            mMain.SetActive(false);
            mDefault.SetActive(true);
            mMyInfoLabel.text = string.Empty;
            return;
        }
        else
        {
            mMain.SetActive(true);
            mDefault.SetActive(false);
        }

        // The first three entries fill fixed podium objects; a missing entry blanks its slot, e.g.
        // two ranks leave mRank3 empty.
        if (proto.ranks.Count >= 1)
        {
            RefreshTop3(mRank1, proto.ranks[0]);
        }
        else
        {
            RefreshTop3(mRank1, null);
        }

        if (proto.ranks.Count >= 2)
        {
            RefreshTop3(mRank2, proto.ranks[1]);
        }
        else
        {
            RefreshTop3(mRank2, null);
        }

        if (proto.ranks.Count >= 3)
        {
            RefreshTop3(mRank3, proto.ranks[2]);
        }
        else
        {
            RefreshTop3(mRank3, null);
        }

        // Entries from index 3 onward go into the scrolling list.
        mRankContain.container.Clear();
        for (int i = 3; i < proto.ranks.Count; i++)
        {
            mRankContain.container.AddItem(proto.ranks[i]);
        }

        // It passes 7 as the padding count. Any null rows this adds show blank, because
        // TombKingFinalRankTemplate clears its labels on null content.
        CommonTools.AddNullItemForContain(mRankContain, 7);
        mRankContain.container.Reposition();

        // A myRank of 0 or below shows a localized string instead of a number. The rank and the
        // score are each wrapped in color markup tags.
        mMyInfoLabel.text = CommonTools.General_Black +  ManualLangCommon.GetString(94209, true)
            + string.Format("[30ba00]{0}[-]    ", proto.myRank <= 0 ? ManualLangCommon.GetString(53013, false) : proto.myRank.ToString())
            + ManualLangCommon.GetString(94208, true)
            + string.Format("[30ba00]{0}[-]", proto.myScore);
    }

    /// <summary>
    /// Finds the Name, Score and Server child labels of a podium object. Null data blanks all
    /// three. Otherwise scoreType 0 takes the prefix from string 1000947 and any other value from
    /// 27411, the same ids Refresh uses for the list title. The server label is always left empty.
    /// </summary>
    private void RefreshTop3(GameObject obj,FourSeasRankItem data)
    {
        UILabel nameLabel = obj.transform.Find("Name").GetComponent<UILabel>();
        UILabel scoreLabel = obj.transform.Find("Score").GetComponent<UILabel>();
        UILabel serverLabel = obj.transform.Find("Server").GetComponent<UILabel>();

        if (obj == null || data == null)
        {
            nameLabel.text = string.Empty;
            scoreLabel.text = string.Empty;
            serverLabel.text = string.Empty;
            return;
        }

        nameLabel.text = data.roleName;

        if (data.scoreType == 0)
        {
            scoreLabel.text = CommonTools.General_Black + ManualLangCommon.GetString(1000947, true) + "[30ba00]" + data.score.ToString();
        }
        else
        {
            scoreLabel.text = CommonTools.General_Black + ManualLangCommon.GetString(27411, true) + "[30ba00]" + data.score.ToString();
        }
        serverLabel.text = string.Empty;

    }
}

/// <summary>
/// mID is the group index that a tab sends back when clicked, and mName is its caption.
/// </summary>
public class TombKingFinalRankTabData
{
    public int mID = 0;
    public string mName;
}

/// <summary>
/// Group tab item. Both labels get the same name, and filling a tab unchecks its toggle so Refresh
/// can check only the response's group.
/// </summary>
public class TombKingFinalRankTab : ASUIItemBase
{
    public UIToggle mClickBtn;
    private UILabel mNameLabel;
    private UILabel mName2Label;

    private TombKingFinalRankTabData mTab;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Click":
                mClickBtn = widget.widgetGo.GetComponent<UIToggle>();
                return;
            case "Label1":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                return;
            case "Label2":
                mName2Label = widget.widgetGo.GetComponent<UILabel>();
                return;
        }
    }

    public override void SetContentImpl(object content)
    {
        // A null content leaves the tab's previous text and toggle state unchanged.
        if (content == null) return;
        mTab = content as TombKingFinalRankTabData;

        mNameLabel.text = mTab.mName;
        mName2Label.text = mTab.mName;

        mClickBtn.Set(false);
    }

    public void OnClickSelect()
    {
        // Raises the tab's mID as the event op, which TombKingFinalRankUI.TabContainInvoke sends
        // as the group id.
        InvokeItemEvent(mTab.mID);
    }
}

/// <summary>
/// One row of the rank list below the podium. Null content blanks the row, which covers the padding
/// rows.
/// </summary>
public class TombKingFinalRankTemplate : ASUIItemBase
{
    private UILabel mRankLabel;
    private UILabel mNameLabel;
    private UILabel mScoreLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Rank":
                mRankLabel = widget.widgetGo.GetComponent<UILabel>();
                return;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                return;
            case "Score":
                mScoreLabel = widget.widgetGo.GetComponent<UILabel>();
                return;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            mRankLabel.text = string.Empty;
            mNameLabel.text = string.Empty;
            mScoreLabel.text = string.Empty;
            return;
        }

        FourSeasRankItem data = content as FourSeasRankItem;
        mRankLabel.text = data.rank.ToString();
        mNameLabel.text = data.roleName;
        mScoreLabel.text = data.score.ToString();
    }
}

/// <summary>
/// Shows one item cell's quality, icon, amount, level, effect and chip flag. Content must be an
/// ItemCell, and it is kept in mCell for the tip button.
/// </summary>
public class TombKingGoodsItem : ASUIItemBase
{
    private UIIcon mIcon;
    private UILabel mNumLabel;
    private UISprite mQuality;
    private UILabel mLevelLabel;
    private UISprite mChip;//碎片标记
    private GameObject mEffect;

    private ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Icon": mIcon = widget.widgetGo.GetComponent<UIIcon>(); return;
            case "Count": mNumLabel = widget.widgetGo.GetComponent<UILabel>(); return;
            case "Quality": mQuality = widget.widgetGo.GetComponent<UISprite>(); return;
            case "Level": mLevelLabel = widget.widgetGo.GetComponent<UILabel>(); return;
            case "EFFECT": mEffect = widget.widgetGo; return;
            case "Chip": mChip = widget.widgetGo.GetComponent<UISprite>(); return;
        }
    }

    public override void SetContentImpl(object content)
    {
        mCell = content as ItemCell;
        CommonTools.SetQuality(mQuality, mCell.data.qualityType);
        mIcon.IconID = mCell.data.imageId;
        // The count goes through GetChineseAmount before display.
        mNumLabel.text = CommonTools.GetChineseAmount(mCell.count);
        CommonTools.SetGoodsLevel(mLevelLabel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
    }
    public void OnClickTips()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}
