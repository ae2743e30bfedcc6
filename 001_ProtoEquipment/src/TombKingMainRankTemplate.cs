/*
 * Fills one row of a ranking list with a rank, a shortened player name and a score from a
 * FourSeasRankItem, or with a placeholder row when the content is null. OnPostWidgetAssemble finds
 * the three labels by child name, and SetContentImpl then writes to them.
 */
using ProtoFourSeas;
using Albenor.Commons;

public class TombKingMainRankTemplate : ASUIItemBase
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
                mRankLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Num":
                mNumLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            // Placeholder rows use the item's id plus one as the rank, so slot id 2 shows rank 3.
            mRankLabel.text = string.Format(ManualLangCommon.GetString(99138, false), id + 1);
            mNameLabel.text = ManualLangCommon.GetString(60209, false);
            mNumLabel.text = string.Empty;
        }
        else
        {
            FourSeasRankItem data = content as FourSeasRankItem;
            mRankLabel.text = string.Format(ManualLangCommon.GetString(99138, false), data.rank);
            // A name with a hyphen keeps everything up to the first hyphen and at most five
            // characters after it. For "S12-Abcdefgh" the hyphen is at 3, and 12 - 3 = 9 > 5, so
            // the name becomes "S12-Abcde...".
            var lenName = data.roleName.Length;
            var crossMark = data.roleName.IndexOf("-");
            if (crossMark >= 0)
            {
                if (lenName - crossMark > 5)
                {
                    mNameLabel.text = data.roleName.Substring(0, crossMark + 1) + data.roleName.Substring(crossMark + 1, 5) + "...";
                }
                else
                {
                    mNameLabel.text = data.roleName;
                }
            }
            else
            {
                // A name without a hyphen that is longer than eight characters is cut to six
                // characters plus "...". "Abcdefghij" becomes "Abcdef...", while an
                // eight-character name is shown whole.
                if (lenName > 8)
                {
                    mNameLabel.text = data.roleName.Substring(0, 6) + "...";
                }
                else
                {
                    mNameLabel.text = data.roleName;
                }
            }
            if (data.scoreType == 0)
            {
                //评分
                mNumLabel.text = ManualLangCommon.GetString(1000947, true) + data.score;
            }
            else
            {
                //击杀数
                mNumLabel.text = ManualLangCommon.GetString(27411, true) + data.score;
            }
		}
    }
}
