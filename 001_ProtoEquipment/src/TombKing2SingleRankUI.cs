/*
 * Shows the reward tiers of a single ranking: the first tier in its own container and the rest in
 * a second one. Each row, TombKing2SingRankRewardItem, prints its rank or rank range and fills a
 * grid with that tier's goods. While the panel is open it hides the main panel, and it shows it
 * again when stopped.
 */
using UnityEngine;
using System.Collections.Generic;
using Albenor;
using ProtoCommon;
using ProtoGoods;
using ProtoMap;
using ProtoMelee;
using Albenor.Commons.Network;
/// <summary>
/// "盗墓竞技"查看单次排行奖励界面
/// </summary>
public class TombKing2SingRankRewardItem : ASUIItemBase
{
    /// <summary>
    /// mRankLbl2 can be missing from the row prefab, so every write to it is null-checked.
    /// </summary>
    private ContainerWidget mGrid;
    private UILabel mRankLbl;
    private UILabel mRankLbl2;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch(widget.widgetGo.name)
        {
            case "RankLbl":
                mRankLbl = (widget as SUILableWidget).lable;
                break;
            case "RankLbl2":
                mRankLbl2 = (widget as SUILableWidget).lable;
                break;
            case "Grid":
                mGrid = widget as ContainerWidget;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Picks the single-rank text when minRank equals maxRank, e.g. 3 and 3, and the range text
    /// otherwise, e.g. 4 to 10. When SDKConnecterRoot.sIsSea is set the text goes into the second
    /// label and the first is cleared; otherwise the reverse.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        ProtoMelee.RewardItem item = content as ProtoMelee.RewardItem;
        if (item.minRank == item.maxRank)
        {
            if (SDKConnecterRoot.sIsSea)
            {
                mRankLbl.text = string.Empty;
                if (mRankLbl2 != null)
                {
                    mRankLbl2.text = string.Format(ManualLangCommon.GetString(1000665), item.maxRank);
                }
            }
            else
            {
                mRankLbl.text = string.Format(ManualLangCommon.GetString(1000665), item.maxRank);
                if (mRankLbl2 != null)
                {
                    mRankLbl2.text = string.Empty;
                }
            }
         }
        else
        {
            if (SDKConnecterRoot.sIsSea)
            {
                mRankLbl.text = string.Empty;
                if (mRankLbl2 != null)
                {
                    mRankLbl2.text = string.Format(ManualLangCommon.GetString(1000666), item.minRank, item.maxRank);
                }
            }
            else
            {
                mRankLbl.text = string.Format(ManualLangCommon.GetString(1000666), item.minRank, item.maxRank);
                if (mRankLbl2 != null)
                {
                  mRankLbl2.text = string.Empty;
                }
            }
        }

        
        // Clearing first keeps a reused row from showing the previous tier's goods.
        mGrid.container.Clear();
        mGrid.SetContents(CommonTools.GetItemCell(item.item).ToArray());
        mGrid.container.Reposition();
    }

    /// <summary>
    /// Sets the module first, then loads the goods prefab and makes it the grid's item prefab.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        SetModule(XBModuleDefine.DefineTombKing2.MODULE_ID);
        GameObject itemObj = LoadGameObject("TombKing2GoodsItem");
        mGrid.SetPrefab(SteinGeneralUtils.EnsureComponent<TombKing2GoodsItem>(itemObj));
    }
}
public class TombKing2SingleRankUI : ASteinUIBase
{
    private ContainerWidget mRankCon;
    private ContainerWidget mRankCon2;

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
    /// A null param closes the panel at once. Otherwise the main panel is hidden, the first tier
    /// goes to mRankCon and the rest to mRankCon2, e.g. five tiers give one row above and four
    /// below; resp.items needs at least one element.
    /// </summary>
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            SelfClose();
        }
        else
        {
            SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineTombKing2.MODULE_ID, XBModuleDefine.DefineTombKing2.UI_MAIN, false);
            C0281_MeleeRewardPanelRespMessage resp = param as C0281_MeleeRewardPanelRespMessage;
            List<ProtoMelee.RewardItem> t = new List<ProtoMelee.RewardItem>();
            t.Add(resp.items[0]);
            mRankCon.SetContents(t.ToArray());
            // Working on a copy keeps resp.items intact when the first element is removed.
            List<ProtoMelee.RewardItem> t2 = new List<ProtoMelee.RewardItem>(resp.items);
            t2.RemoveAt(0);
            mRankCon2.SetContents(t2.ToArray());
        }
    }

    public override void OnOpenBegin()
    {
        //Do nothing
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mRankCon.container.Reposition();
    }
    /// <summary>
    /// Clears both containers on close so the next open starts empty.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        mRankCon.container.Clear();
        mRankCon2.container.Clear();
    }
    /// <summary>
    /// Shows the main panel again, undoing the hide done in OnStart.
    /// </summary>
    public override void OnStop(object param = null)
    {
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineTombKing2.MODULE_ID, XBModuleDefine.DefineTombKing2.UI_MAIN, true);
    }

    /// <summary>
    /// One row prefab serves both containers.
    /// </summary>
    protected override void ManualAssembleUI() 
    {
        base.ManualAssembleUI();
        TombKing2SingRankRewardItem tombRankItem = SteinGeneralUtils.EnsureComponent<TombKing2SingRankRewardItem>(Module.LoadGameObject("TombKing2RewardItem"));
        mRankCon.SetPrefab(tombRankItem);
        mRankCon2.SetPrefab(tombRankItem);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "RankContain":
                mRankCon = widget as ContainerWidget;
                break;
            case "RankContain2":
                mRankCon2 = widget as ContainerWidget;
                break;
            default:
                break;
        }
    }

    public void OnCloseClick()
    {
        SelfClose();
    }
}
