/*
 * Binds one hall-of-fame rank entry to a list row. Widgets are captured by their GameObject name
 * as they are assembled. SetContentImpl later writes the entry's points and role name, and shows
 * the rank either as a medal sprite or as plain text.
 */
using UnityEngine;

public class CurHallItem : ASUIItemBase
{
	private UILabel pointsLbl;
    private UILabel playerNameLbl;
    private UILabel rankLevelLbl;
    private UISprite ranklevelSpt;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name) 
		{
		case "num":
			pointsLbl=widget.widgetGo.GetComponent<UILabel>();
			break;
		case "rankLbl":
			rankLevelLbl=widget.widgetGo.GetComponent<UILabel>();
			break;
		case "nameLbl":
			playerNameLbl=widget.widgetGo.GetComponent<UILabel>();
			break;
		case "rankSpt":
			ranklevelSpt=widget.widgetGo.GetComponent<UISprite>();
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if (content == null)
			return;
		ProtoHallOfFame.HallOfFameRankItem item = content as ProtoHallOfFame.HallOfFameRankItem;
		pointsLbl.text = item.integral.ToString();
        playerNameLbl.text = item.roleName.ToString();
        // Ranks of 3 or lower get a sprite from CommonTools.GetIconByRank, and the label is
        // blanked. Higher ranks are shown as text with the sprite hidden; for example, rankId 5
        // shows "5".
        if (item.rankId > 3)
        {
            rankLevelLbl.text = item.rankId.ToString();
            ranklevelSpt.gameObject.SetActive(false);
        }
        else
        {
            ranklevelSpt.gameObject.SetActive(true);
            ranklevelSpt.spriteName = CommonTools.GetIconByRank(item.rankId);
            ranklevelSpt.MakePixelPerfect();
            rankLevelLbl.text = string.Empty;
        }
	}
}
