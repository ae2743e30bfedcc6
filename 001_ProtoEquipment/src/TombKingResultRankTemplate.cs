/// <summary>
/// Fills one row of the phase result rank list from a FourSeasRankItem. Rows with id 0, 1 and 2
/// show a rank icon, and later rows show the rank as text. The score gets one of two localized
/// prefixes depending on scoreType. A marker appears when the row belongs to the local player.
/// </summary>
public class TombKingResultRankTemplate : ASUIItemBase
{
    private UISprite mRankIcon;
    private UILabel mRankLabel;
    private UILabel mNameLabel;
    private UILabel mNumLabel;
    private UnityEngine.GameObject mMe;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "RankIcon":
                {
                    mRankIcon = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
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
            case "Me":
                {
                    mMe = widget.widgetGo;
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
        var item = content as ProtoFourSeas.FourSeasRankItem;
        // The icon-or-text choice depends on id, but the icon sprite and the text use item.rank.
        // Row id 2 shows the icon for its item's rank, and row id 3 writes that row's rank as
        // text.
        if (id <= 2)
        {
            mRankIcon.gameObject.SetActive(true);
            mRankIcon.spriteName = CommonTools.GetIconByRank(item.rank);
            mRankLabel.text = string.Empty;
        }
        else
        {
            mRankIcon.gameObject.SetActive(false);
            mRankLabel.text = item.rank.ToString();
        }
        mNameLabel.text = item.roleName;
        // scoreType 0 selects prefix string 1000947. Any other value selects 27411.
        if (item.scoreType == 0)
        {
            mNumLabel.text = ManualLangCommon.GetString(1000947, true) + item.score;
        }
        else
        {
            mNumLabel.text = ManualLangCommon.GetString(27411, true) + item.score;
        }
        // The local player's RoleId is compared as a string with item.roleId converted by
        // ToString.
        mMe.SetActive(RoleCharacter.GetInstance().RolePlayer.RoleId.Equals(item.roleId.ToString()));
    }
}
