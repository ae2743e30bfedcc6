/*
 * Shows past ranking results from a history response passed to OnStart. The left list shows the
 * response's entries in reverse order. The right side shows the chosen entry's top player and its
 * per-career winners. mMsg2106 keeps the response, so the All and My buttons can rebuild the left
 * list from it. Clicking a left row raises an item event, and LeftContainInvoke reads that row's
 * mData to refresh the right side.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Albenor.Commons.Network;
using ProtoFourSeas;

public class TombKingHistoryUI : ASteinUIBase
{
    private UIToggle mAllBtn;
    private UIToggle mMyBtn;

    private ContainerWidget mLeftContain;

    private UILabel mFirstNameLabel;
    private UILabel mFirstKillLabel;

    private ContainerWidget mRightContain;

    private GameObject mMain;
    private GameObject mDefault;

    /// <summary>
    /// Set once in OnStart. RefreshList and OnClickMy read its ranks, so both need OnStart to have
    /// stored a non-empty list.
    /// </summary>
    private C2106_FourSeasHistoryRankRespMessage mMsg2106;

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "AlllTab":
                mAllBtn = widget.widgetGo.GetComponent<UIToggle>();
                return;
            case "MyTab":
                mMyBtn = widget.widgetGo.GetComponent<UIToggle>();
                return;
            case "LeftContain":
                mLeftContain = widget as ContainerWidget;
                return;
            case "FristName":
                mFirstNameLabel = widget.widgetGo.GetComponent<UILabel>();
                return;
            case "FirstKill":
                mFirstKillLabel = widget.widgetGo.GetComponent<UILabel>();
                return;
            case "RightContain":
                mRightContain = widget as ContainerWidget;
                return;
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
        TombKingHistoryTemplate item = SteinGeneralUtils.EnsureComponent<TombKingHistoryTemplate>(Module.LoadGameObject("TombKingHistoryTemplate"));
        mLeftContain.SetPrefab(item);

        TombKingHistoryCareerTemplate item2 = SteinGeneralUtils.EnsureComponent<TombKingHistoryCareerTemplate>(Module.LoadGameObject("TombKingHistoryCareerTemplate"));
        mRightContain.SetPrefab(item2);
    }

    public override void OnStart(object param = null)
    {
        if (param == null) return;
        mMsg2106 = param as C2106_FourSeasHistoryRankRespMessage;

        // A null or empty list shows the Default panel and returns before the toggles are set or
        // the left list subscribes to row events.
        if (mMsg2106.ranks == null || mMsg2106.ranks.Count <= 0)
        {
            mMain.SetActive(false);
            mDefault.SetActive(true);
            return;
        }
        else
        {
            mMain.SetActive(true);
            mDefault.SetActive(false);
        }

        mAllBtn.Set(true);
        mMyBtn.Set(false);

        RefreshList();

        // Subscribed only after the list is filled, so an empty history never wires row clicks.
        mLeftContain.container.OnItemEvent += LeftContainInvoke;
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
    }


    //点击事件

    public void OnClickClose()
    {
        SelfClose();
    }

    public void OnClickAll()
    {
        RefreshList();
    }

    public void OnClickMy()
    {
        // Walks the entries in the same reverse order as RefreshList but keeps only those that
        // include the player. The right side shows the first match. If nothing matches, the right
        // side keeps what it showed before.
        mLeftContain.container.Clear();
        bool isFirst = true;
        for (int i = mMsg2106.ranks.Count - 1; i>=0; i--)
        {
            FourSeasHistoryItem data = mMsg2106.ranks[i];
            if(IsHaveMe(data))
            {
                mLeftContain.container.AddItem(data);
                if(isFirst)
                {
                    RefreshRight(data.theFirst, data.careerFirst);
                    isFirst = false;
                }
            }
        }

        // Pads the left list using a count of 8. Null rows become disabled, blank entries in
        // TombKingHistoryTemplate.
        CommonTools.AddNullItemForContain(mLeftContain, 8);

        mLeftContain.container.Reposition();
    }

    private void RefreshList()
    {
        mLeftContain.container.Clear();
        // Adds the last element first, so ranks[Count-1] sits at the top of the list and is also
        // the entry the right side shows. OnStart's empty check keeps lastIndex at 0 or above.
        for (int i = mMsg2106.ranks.Count - 1; i >= 0; i--)
        {
            mLeftContain.container.AddItem(mMsg2106.ranks[i]);
        }

        CommonTools.AddNullItemForContain(mLeftContain, 8);

        mLeftContain.container.Reposition();

        int lastIndex = mMsg2106.ranks.Count - 1;
        RefreshRight(mMsg2106.ranks[lastIndex].theFirst, mMsg2106.ranks[lastIndex].careerFirst);
    }

    /// <summary>
    /// Matches the current role id string against each roleId's ToString, e.g. RoleId "1001"
    /// matches roleId 1001. The top player is checked first, then every career winner.
    /// </summary>
    private bool IsHaveMe(FourSeasHistoryItem data)
    {
        string id = RoleCharacter.GetInstance().RolePlayer.RoleId;

        if(data.theFirst != null)
        {
            if (id.Equals(data.theFirst.roleId.ToString()))
            {
                return true;
            }
        }

        if (data.careerFirst == null || data.careerFirst.Count <= 0) return false;

        for (int i = 0; i < data.careerFirst.Count; i++)
        {
            if (id.Equals(data.careerFirst[i].roleId.ToString()))
            {
                return true;
            }
        }

        return false;
    }

    public void LeftContainInvoke(int eventOp, ASUIItemBase item)
    {
        // Padding rows never reach here, since OnClickSelect returns early when mData is null, so
        // data is a real entry.
        TombKingHistoryTemplate tab = item as TombKingHistoryTemplate;
        FourSeasHistoryItem data = tab.mData;
        RefreshRight(data.theFirst, data.careerFirst);
    }

    /// <summary>
    /// A null first player blanks the name and score labels. The score prefix comes from string
    /// 1000947 when scoreType is 0 and from 27411 otherwise. An empty or null career list clears
    /// the right container.
    /// </summary>
    public void RefreshRight(FourSeasRankItem first,List<FourSeasRankItem> list)
    {
        if(first == null)
        {
            mFirstNameLabel.text = string.Empty;
            mFirstKillLabel.text = string.Empty;
        }
        else
        {
            mFirstNameLabel.text = first.roleName;
            if (first.scoreType == 0)
            {
                mFirstKillLabel.text = ManualLangCommon.GetString(1000947, true) + first.score;
            }
            else
            {
                mFirstKillLabel.text = ManualLangCommon.GetString(27411, true) + first.score;
            }
        }

        if(list == null || list.Count <=0)
        {
            mRightContain.container.Clear();
        }
        else
        {
            mRightContain.SetContents(list.ToArray());
            mRightContain.container.Reposition();
        }
    }

}

/// <summary>
/// One row of the left history list. It keeps mData public so the screen can read the clicked
/// entry.
/// </summary>
public class TombKingHistoryTemplate : ASUIItemBase
{
    private UIToggle mBtn;

    private UILabel mNameLabel;
    private UILabel mTimeLabel;

    public FourSeasHistoryItem mData;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Btn":
                mBtn = widget.widgetGo.GetComponent<UIToggle>();
                return;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                return;
            case "Time":
                mTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                return;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Null content is a padding row. Its toggle is unchecked and disabled, and mData is
        // cleared so clicks are ignored.
        if(content == null)
        {
            mNameLabel.text = string.Empty;
            mTimeLabel.text = string.Empty;
            mBtn.Set(false);
            mBtn.enabled = false;
            mData = null;
        }
        else
        {
            mData = content as FourSeasHistoryItem;
            if (mData.theFirst == null)
            {
                mNameLabel.text = string.Empty;
            }
            else
            {
                mNameLabel.text = mData.theFirst.roleName;
            }
            mTimeLabel.text = mData.date;
            mBtn.enabled = true;
            mBtn.Set(id == 0);
        }
    }

    public void OnClickSelect()
    {
        if (mData == null) return;
        // Checks its own toggle before raising the event. The event op 0 is not read by
        // LeftContainInvoke.
        mBtn.Set(true);
        InvokeItemEvent(0);
    }

}

/// <summary>
/// One per-career winner on the right side, showing career name, icon, role name and score. Null
/// content leaves the labels unchanged.
/// </summary>
public class TombKingHistoryCareerTemplate : ASUIItemBase
{
    private UILabel mCareerLabel;
    private UISprite mCareerIcon;
    private UILabel mNameLabel;
    private UILabel mScoreLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Career":
                mCareerLabel = widget.widgetGo.GetComponent<UILabel>();
                return;
            case "CareerIcon":
                mCareerIcon = widget.widgetGo.GetComponent<UISprite>();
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
        if (content == null) return;

        FourSeasRankItem data = content as FourSeasRankItem;
        mCareerLabel.text = CommonTools.GetCareerName(data.career);
        CommonTools.SetCareerIcon(mCareerIcon, data.career);
        mNameLabel.text = data.roleName;
        // The prefix follows the same rule as RefreshRight: scoreType 0 uses string 1000947, and
        // any other value uses 27411.
        if(data.scoreType == 0)
        {
            mScoreLabel.text = ManualLangCommon.GetString(1000947, true) + data.score;
        }
        else
        {
            mScoreLabel.text = ManualLangCommon.GetString(27411, true) + data.score;
        }
    }

}
