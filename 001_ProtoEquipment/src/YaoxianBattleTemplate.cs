/*
 * Fills one row of an ancient-world boss reward list from an AncientWorldBossRewardItem. The row
 * shows the title with the boss name in red, the first reward item's icon, the reward count
 * against its limit, and an optional token goal. Clicking the box opens item tips for the stored
 * first reward cell.
 */
using ProtoAncientWorld;
using UnityEngine;

public class YaoxianBattleTemplate : ASUIItemBase {

    private UILabel mTitleLabel;
    private UIIcon mBoxIcon;
    private UISprite mBoxQuality;
    private UILabel mBoxCountLabel;
    private UILabel mGoalLabel;
    private ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch(widget.widgetGo.name)
        {
            case "Title":
                this.mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Box":
                this.mBoxIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Quality":
                this.mBoxQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "BoxCount":
                this.mBoxCountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Goal":
                this.mGoalLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        AncientWorldBossRewardItem data = content as AncientWorldBossRewardItem;
        mTitleLabel.text = string.Format(ManualLangCommon.GetString(240044), "[ff0000]" + data.bossName + "[-]");

        var list = CommonTools.GetItemCell(data.reward);
        // With no reward items, a fixed fallback icon is shown and mCell is null, so OnClickBox
        // then passes null to OpenTips.
        if(list == null || list.Count <= 0)
        {
            mBoxIcon.IconID = 100319;
            mCell = null;
        }
        else
        {
            mBoxIcon.IconID = list[0].data.imageId;
            mCell = list[0];
        }

        mBoxCountLabel.text = string.Format("{0}/{1}", data.rewardNum, data.rewardMaxNum);

        // A token maximum of zero or less clears the goal text; otherwise the token name is
        // followed by its count, e.g. the name then 2/4.
        if(data.tokenMaxNum > 0)
            mGoalLabel.text = data.tokenName + string.Format("{0}/{1}", data.tokenNum, data.tokenMaxNum);
        else
            mGoalLabel.text = string.Empty;
    }

    public void OnClickBox()
    {
        TipsUtils.OpenTips(TipsSource.AllNone, mCell);
    }
}
