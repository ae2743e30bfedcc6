/*
 * Fills one player row of the battle score list from a GuildBattleScoreItem: the name, kill, death
 * and score counts, and the rank shown either as text or as a medal sprite.
 */
using ProtoGuildBattle;

public class UnionCityFightResult_playerItem : ASUIItemBase
{
    private UILabel mRank;
    private UISprite mRankSprite;
    private UILabel mName;
    private UILabel mKill;
    private UILabel mDead;
    private UILabel mScore;

    public UnionCityFightResult_playerItem()
    {

    }

    private GuildBattleScoreItem mScoreItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "rank":
                mRank = (widget as SUILableWidget).lable;
                break;
            case "rankSprite":
                mRankSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "name":
                mName = (widget as SUILableWidget).lable;
                break;
            case "kill":
                mKill = (widget as SUILableWidget).lable;
                break;
            case "dead":
                mDead = (widget as SUILableWidget).lable;
                break;
            case "score":
                mScore = (widget as SUILableWidget).lable;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mScoreItem = content as GuildBattleScoreItem;

        mName.text = mScoreItem.roleName;
        mKill.text = mScoreItem.killNum.ToString();
        mDead.text = mScoreItem.deathNum.ToString();
        mScore.text = mScoreItem.score.ToString();
        // Ranks above 3 show as a number with the rank sprite cleared, while ranks 1 to 3 show a
        // medal sprite and empty text. A rank of 0 or below also takes the else branch: no case
        // matches, so the sprite keeps its previous name and the text is cleared.
        if (mScoreItem.rank > 3)
        {
            mRank.text = mScoreItem.rank.ToString();
            mRankSprite.spriteName = string.Empty;
        }
        else
        {
            switch (mScoreItem.rank)
            {
                case 1:
                    mRankSprite.spriteName = "yb_pm1";
                    break;
                case 2:
                    mRankSprite.spriteName = "yb_pm2";
                    break;
                case 3:
                    mRankSprite.spriteName = "yb_pm3";
                    break;
            }
            mRank.text = string.Empty;
        }
    }

}
