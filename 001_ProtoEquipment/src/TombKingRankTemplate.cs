/// <summary>
/// Fills one rank row from a GuildAltarRankItem. It shows id plus one as the position, then the
/// name and the numeric value.
/// </summary>
public class TombKingRankTemplate : ASUIItemBase
{
    private UILabel mRankLabel;
    private UILabel mNameLabel;
    private UILabel mNumLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Rank":
                {
                    mRankLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Name":
                {
                    mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Num":
                {
                    mNumLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        var item = content as ProtoGuildAltar.GuildAltarRankItem;
        // The position comes from id rather than from the item, so id 0 shows "1" whatever the
        // item holds.
        mRankLabel.text = (id + 1).ToString();
        mNameLabel.text = item.name;
        mNumLabel.text = item.value.ToString();
    }
}
