/*
 * One row of the end-of-battle ranking. It binds five labels by child name, then writes a
 * GuildTowerResultRankItem's role name, shape name, kill count, tower-kill score and total score
 * into them. UnionSoulResultUI uses it as the row prefab for both teams' lists.
 */
using ProtoGuildTower;
using UnityEngine;

public class UnionSoulResultTemplate : ASUIItemBase
{
    private UILabel mNameLabel;
    private UILabel mScoreLabel;
    private UILabel mScore2Label;
    private UILabel mScore3Label;
    private UILabel mScore4Label;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
        case "Name":
            mNameLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
        case "Score1":
            mScoreLabel = widget.widgetGo.GetComponent<UILabel>();
            break;
        case "Score2":
            mScore2Label = widget.widgetGo.GetComponent<UILabel>();
            break;
        case "Score3":
            mScore3Label = widget.widgetGo.GetComponent<UILabel>();
            break;
        case "Score4":
            mScore4Label = widget.widgetGo.GetComponent<UILabel>();
            break;
        }
        
    }
    public override void SetContentImpl(object content)
    {
        // Content is expected to be a GuildTowerResultRankItem, and every label must have been
        // bound during assembly.
        GuildTowerResultRankItem item = content as GuildTowerResultRankItem;
        mNameLabel.text = item.roleName;
        mScoreLabel.text = item.shapeName;
        // Numbers are written with plain ToString, with no grouping or abbreviation, unlike the
        // battle ranking rows, which use GetChineseBigAmount.
        mScore2Label.text = item.killNum.ToString();
        mScore3Label.text = item.killTowerScore.ToString();
        mScore4Label.text = item.score.ToString();
    }
   
   
}
