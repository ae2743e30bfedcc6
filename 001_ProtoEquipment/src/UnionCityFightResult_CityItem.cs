/*
 * Fills one city row of the battle result screen from a GuildBattleCityResultItem. It shows the
 * city and guild names, chooses two sprites from type and resultType, and builds two multi-line
 * labels listing each pillar's NPC name and owning guild.
 */
using ProtoGuildBattle;
using System.Text;

public class UnionCityFightResult_CityItem : ASUIItemBase
{
    private UISprite mType;
    private UISprite mResult;
    private UILabel mCityName;
    private UILabel mUnionName;
    private UILabel mPillar;
    private UILabel mOwner;

    public UnionCityFightResult_CityItem()
    {
    }


    private GuildBattleCityResultItem mCityResult;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "type":
                mType = (widget as SUISpriteWidget).sprite;
                break;
            case "result":
                mResult = (widget as SUISpriteWidget).sprite;
                break;
            case "cityName":
                mCityName = (widget as SUILableWidget).lable;
                break;
            case "unionName":
                mUnionName = (widget as SUILableWidget).lable;
                break;
            case "pillar":
                mPillar = (widget as SUILableWidget).lable;
                break;
            case "owner":
                mOwner = (widget as SUILableWidget).lable;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mCityResult = content as GuildBattleCityResultItem;

        mUnionName.text = mCityResult.guildName;
        mCityName.text = mCityResult.cityName;

        // Type 0 selects one pair of sprites and any other value selects the other pair. Within
        // each pair, resultType 1 picks the first result sprite and any other value the second, so
        // type 2 with resultType 0 gives "S_fsh" and "S_fssb".
        if (mCityResult.type == 0)
        {
            mType.spriteName = "S_jg";
            if (mCityResult.resultType == 1)
            {
                mResult.spriteName = "S_zjcg";
            }
            else
            {
                mResult.spriteName = "S_zjsb";
            }
        }
        else
        {
            mType.spriteName = "S_fsh";
            if (mCityResult.resultType == 1)
            {
                mResult.spriteName = "S_fscg";
            }
            else
            {
                mResult.spriteName = "S_fssb";
            }
        }

        StringBuilder pillar = new StringBuilder();
        StringBuilder owner = new StringBuilder();
        // Both builders append one line per pillar in the same order, so line n of the names and
        // line n of the owners describe the same pillar. An empty pillar list leaves both labels
        // empty.
        for (int i = 0; i < mCityResult.pillarItems.Count; i++)
        {
            pillar.AppendLine(mCityResult.pillarItems[i].npcName);
            owner.AppendLine(mCityResult.pillarItems[i].guildName);
        }

        mPillar.text = pillar.ToString();
        mOwner.text = owner.ToString();
    }
}
