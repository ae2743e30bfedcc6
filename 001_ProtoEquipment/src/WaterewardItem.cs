/*
 * Renders one reward tier row. The Grid widget gets a goods-item prefab while assembling.
 * SetContentImpl picks how to show the tier's rank range and fills the grid with item cells built
 * from the tier's reward. OnRemove empties the grid when the row is taken out of its list.
 */
using System.Linq;
using UnityEngine;
using ProtoTeamBattle;

public class WaterewardItem : ASUIItemBase
{
    private UILabel mRank;
    private UILabel mRank100;
    private ContainerWidget mRewardGrid;
    private ProtoTeamBattle.RewardItem mRewardItem;

    public WaterewardItem()
        : base()
    {

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Rank":
                mRank = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Rank100":
                mRank100 = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Grid":
                this.mRewardGrid = (widget as ContainerWidget);
                UnionResFightGoodsItem item = SteinGeneralUtils.EnsureComponent<UnionResFightGoodsItem>(OwnerModule.LoadGameObject("RewardGoods"));
                this.mRewardGrid.SetPrefab(item);
                break;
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
        if (content == null)
        {
            return;
        }
        mRewardItem = content as ProtoTeamBattle.RewardItem;
        // A single rank such as 3 to 3 uses the one-rank format. A range uses the two-slot format,
        // shown in mRank when both ends are below 100 (say 4 to 10) and in mRank100 otherwise (say
        // 51 to 100).
        if (mRewardItem.minRank == mRewardItem.maxRank)
        {
            mRank.text = string.Format(ManualLangCommon.GetString(1000665), mRewardItem.minRank);
            mRank.gameObject.SetActive(true);
            mRank100.gameObject.SetActive(false);
        }
        else 
        {
            if (mRewardItem.minRank < 100 && mRewardItem.maxRank < 100)
            {
                mRank.text = string.Format(ManualLangCommon.GetString(1000678), mRewardItem.minRank, mRewardItem.maxRank);
                mRank.gameObject.SetActive(true);
                mRank100.gameObject.SetActive(false);
            }
            else
            {
                // For those ranges the format's slots are filled with blanks, and the two numbers
                // go into the child labels Label1 and Label2 instead.
                mRank100.text = string.Format(ManualLangCommon.GetString(1000678), "  ", "   ");
                UILabel lable = mRank100.transform.Find("Label1").GetComponent<UILabel>();
                lable.text = mRewardItem.minRank.ToString();
                lable = mRank100.transform.Find("Label2").GetComponent<UILabel>();
                lable.text = mRewardItem.maxRank.ToString();
                mRank.gameObject.SetActive(false);
                mRank100.gameObject.SetActive(true);
            }
        
            
        }

        
        // The grid is cleared before it is refilled, so cells from earlier content do not remain
        // beside the new ones.
        mRewardGrid.container.Clear();
        mRewardGrid.SetContents(CommonTools.GetItemCell(mRewardItem.item).ToArray());
        mRewardGrid.container.Reposition();
    }
}
