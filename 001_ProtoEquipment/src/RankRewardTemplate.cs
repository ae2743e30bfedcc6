/*
 * Renders one row of a DPS ranking reward table: a rank label built from the item's begin value
 * and a grid of reward cells. OnInit binds the module and gives the grid its DPSRewardItem prefab,
 * using the rewardGrid assigned during widget assembly. SetContentImpl turns the item's goods and
 * tokens into MailRewardInfo entries for that grid.
 */
using System.Collections.Generic;
using UnityEngine;

/*
 * Model:Activity（活动）
 * Function： DPS榜单单行信息
 * **/
public class RankRewardTemplate:ASUIItemBase
{
    UILabel ranking;//名次
    ContainerWidget rewardGrid;//奖励
	GameObject mSplitLinesGo;
	
	ProtoActivity.ActivityDpsPanelItem item = new ProtoActivity.ActivityDpsPanelItem();
	
	public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "ranking":
			ranking = (widget as SUILableWidget).lable;
			break;
			case "itemGrid":
			rewardGrid = widget as ContainerWidget ;
			break;
			case "SplitLine":
			mSplitLinesGo = widget.widgetGo;
			break;
        }
    }
	/// <summary>
	/// Goods are added before tokens, each wrapped in its own MailRewardInfo tagged with this row's
	/// id. A missing rewardItems, or either missing list, is skipped, so a row can end up with an
	/// empty grid.
	/// </summary>
	public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }
        this._itemData = content;
		item = content as ProtoActivity.ActivityDpsPanelItem;
        ranking.text = string.Format(ManualLangCommon.GetString(370007), item.begin);

        List<MailRewardInfo> lstReward = new List<MailRewardInfo>();
        if (item.rewardItems != null && item.rewardItems.goodses != null)
        {
            for (int i = 0; i < item.rewardItems.goodses.Count; ++i)
            {
                MailRewardInfo rewardInfo = new MailRewardInfo();
                rewardInfo.mGoodsBaseNumItem = item.rewardItems.goodses[i];
                rewardInfo.index = this.id;
                lstReward.Add(rewardInfo);
            }
        }
        if (item.rewardItems != null && item.rewardItems.tokens != null)
        {
            for (int i = 0; i < item.rewardItems.tokens.Count; ++i)
            {
                MailRewardInfo rewardInfo = new MailRewardInfo();
                rewardInfo.mTokenTypeValueItem = item.rewardItems.tokens[i];
                rewardInfo.index = this.id;
                lstReward.Add(rewardInfo);
            }
        }
        rewardGrid.SetContents(lstReward.ToArray(), -1);
        rewardGrid.container.Reposition();
		
    }
	
	protected override void OnInit ()
	{
		base.OnInit ();
		SetModule(27);
		GameObject rewardItemGo = LoadGameObject("DPSRewardItem");
        rewardGrid.SetPrefab(SteinGeneralUtils.EnsureComponent<DPSRewardItem>(rewardItemGo));
	}
	
	/// <summary>
	/// Clears the reward cells when the row is removed.
	/// </summary>
	public override void OnRemove ()
    {
        base.OnRemove();
		rewardGrid.container.Clear();
    }
}
