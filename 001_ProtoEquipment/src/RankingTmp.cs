/*
 * Fills one row of the token ranking list from a TokenRankRankItem: the role name, the token count
 * and a rank badge. SetContentImpl sets the texts and passes the rank to RefreshRankAndDes, which
 * picks the badge sprite and the rank label.
 */
using ProtoCommon;
using ProtoMarket;
using UnityEngine;

public class RankingTmp : ASUIItemBase
{
    private UILabel mName;
    private UILabel mDesc;
    private UIIcon mIcon;
    private UISprite mQuality;
    private UILabel mCount;
    private UILabel mLevel;
    private GameObject mEffect;
    private UISprite mChip;
    private GameObject mGoods;
    private UISprite mRankIcon;
    /// <summary>
    /// Row data set by SetContentImpl.
    /// </summary>
    public TokenRankRankItem mRank;
    private ItemCell mCell;
    /// <summary>
    /// Stores child widgets by GameObject name. Names not listed are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                this.mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Des":
                this.mDesc = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ICON":
                this.mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "COUNT":
                this.mCount = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level":
                this.mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "QUALITY":
                this.mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "EFFECT":
                this.mEffect = widget.widgetGo;
                break;
            case "GOODS_ITEM":
                this.mGoods = widget.widgetGo;
                break;
            case "RankIcon":
                this.mRankIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // The content must be a TokenRankRankItem, since its fields are read right after the cast.
        this.mRank = content as TokenRankRankItem;
        this.mName.text = this.mRank.roleName;
        this.mDesc.text = this.mRank.token.ToString();
        this.RefreshRankAndDes(this.mRank.rank);
    }

    /// <summary>
    /// Opens the tips view for mCell with no tips source.
    /// </summary>
    public void OnClickGoods()
    {
        TipsUtils.OpenTips(TipsSource.None, this.mCell);
    }

    /// <summary>
    /// Ranks 1, 2 and 3 get their own sprites and an empty label. Any other rank, including 0 or
    /// negative values, gets the shared sprite with the number shown, so rank 7 gives "yb_pm4" and
    /// "7".
    /// </summary>
    public void RefreshRankAndDes(int rank)
    {
        switch (rank)
        {
            case 1:
                this.mRankIcon.spriteName = "yb_pm1";
                this.mLevel.text = string.Empty;
                break;

            case 2:
                this.mRankIcon.spriteName = "yb_pm2";
                this.mLevel.text = string.Empty;
                break;

            case 3:
                this.mRankIcon.spriteName = "yb_pm3";
                this.mLevel.text = string.Empty;
                break;

            default:
                this.mRankIcon.spriteName = "yb_pm4";
                this.mLevel.text = rank.ToString();
                break;
        }
    }
}
