/*
 * Fills one reward-tier row from a GuildRobRewardItem: a rank or rank-range caption plus a grid of
 * reward goods. OnPostWidgetAssemble binds the two rank labels and the goods grid by name,
 * SetContentImpl fills them, and OnRemove empties the grid.
 */
using ProtoGuildAltar;
using ProtoGuildRob;
using System.Text;
using UnityEngine;

public class UnionResFightewardItem : ASUIItemBase
{
	private UILabel mRank;

	private UILabel mRank100;

	private ContainerWidget mRewardGrid;

	private GuildRobRewardItem mRewardItem;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		if (name != null)
		{
			if (!(name == "Rank"))
			{
				if (!(name == "Rank100"))
				{
					if (name == "Grid")
					{
						this.mRewardGrid = (widget as ContainerWidget);
						UnionResFightGoodsItem item = SteinGeneralUtils.EnsureComponent<UnionResFightGoodsItem>(base.OwnerModule.LoadGameObject("RewardGoods"));
						this.mRewardGrid.SetPrefab(item);
					}
				}
				else
				{
					this.mRank100 = widget.widgetGo.GetComponent<UILabel>();
				}
			}
			else
			{
				this.mRank = widget.widgetGo.GetComponent<UILabel>();
			}
		}
	}

	public override void OnRemove()
	{
		base.OnRemove();
mRewardGrid.container.Clear();
mRewardGrid.container.Reposition();
	}

	public override void SetContentImpl(object content)
	{
		// Null content returns early and leaves the previous row contents in place.
		if (content == null)
		{
			return;
		}
		this.mRewardItem = (content as GuildRobRewardItem);
		// Equal ranks show a single rank, e.g. 3..3. A range with both ranks under 100, e.g.
		// 4..10, uses the range format on mRank. Anything else, e.g. 51..100, uses mRank100.
		if (this.mRewardItem.minRank == this.mRewardItem.maxRank)
		{
			this.mRank.text = string.Format(ManualLangCommon.GetString(1000665, false), this.mRewardItem.minRank);
			this.mRank.gameObject.SetActive(true);
			this.mRank100.gameObject.SetActive(false);
		}
		else if (this.mRewardItem.minRank < 100 && this.mRewardItem.maxRank < 100)
		{
			this.mRank.text = string.Format(ManualLangCommon.GetString(1000678, false), this.mRewardItem.minRank, this.mRewardItem.maxRank);
			this.mRank.gameObject.SetActive(true);
			this.mRank100.gameObject.SetActive(false);
		}
		else
		{
			// The format gets blank fillers, and the two numbers go into child labels Label1 and
			// Label2, which must exist under mRank100.
			this.mRank100.text = string.Format(ManualLangCommon.GetString(1000678, false), "  ", "   ");
			UILabel component = this.mRank100.transform.Find("Label1").GetComponent<UILabel>();
			component.text = this.mRewardItem.minRank.ToString();
			component = this.mRank100.transform.Find("Label2").GetComponent<UILabel>();
			component.text = this.mRewardItem.maxRank.ToString();
			this.mRank.gameObject.SetActive(false);
			this.mRank100.gameObject.SetActive(true);
		}
// Clearing first keeps goods from a previous tier out of this row.
mRewardGrid.container.Clear();
		this.mRewardGrid.SetContents(CommonTools.GetItemCell(this.mRewardItem.item, true).ToArray(), -1);
mRewardGrid.container.Reposition();
	}
}
