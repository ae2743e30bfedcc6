/*
 * One row of the live ranking list on the battle screen. It binds rank, name and value labels by
 * child name and fills them from a GuildTowerRankItem, taking the rank from the row's position.
 */
using UnityEngine;
using ProtoGuildTower;

public class UnionSoulTemplate : ASUIItemBase 
{
    private UILabel mRankLabel;
    private UILabel mNameLabel;
    private UILabel mValueLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
        case "Rank":
            mRankLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
        case "Name":
            mNameLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
        case "Value":
            mValueLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
        }

    }

    public override void SetContentImpl(object content)
    {
        GuildTowerRankItem data = content as GuildTowerRankItem;
        // id is zero-based, so the first row shows rank 1.
        mRankLabel.text = (id + 1).ToString();
        mNameLabel.WrapLabel(data.name,1);
        // The value goes through CommonTools.GetChineseBigAmount instead of being written as a raw
        // number.
        mValueLabel.text = CommonTools.GetChineseBigAmount(data.value);
    }
}
