/*
 * Renders one leaderboard row from an AnswerRanItem: the score, the name, a highlight when the row
 * belongs to the local player, and either a numeric rank or a rank badge. Widgets are cached by
 * name in OnPostWidgetAssemble before SetContentImpl fills them, and SetContentImpl does nothing
 * on null content.
 */
using UnityEngine;
public class AnswerRankTemplate : ASUIItemBase
{
    private UILabel rightNumLbl;
    private UILabel playerNameLbl;
    private UILabel rankLevelLbl;
    private UISprite ranklevelSpt;
    private GameObject selfObj;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "num":
                rightNumLbl = (widget as SUILableWidget).lable;
                break;
            case "rankLevel":
                rankLevelLbl = (widget as SUILableWidget).lable;
                break;
            case "name":
                playerNameLbl = (widget as SUILableWidget).lable;
                break;
            case "rankSpt":
                ranklevelSpt = (widget as SUISpriteWidget).sprite;
                break;
            case "selfObj":
                selfObj = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        ProtoActivity.AnswerRanItem temp = content as ProtoActivity.AnswerRanItem;
        rightNumLbl.text = temp.score.ToString();
        playerNameLbl.text = (temp.roleName).ToString();

        // The row's id is converted to a string to compare it with the local role id.
        if (temp.roleId.ToString() == RoleCharacter.GetInstance().RolePlayer.RoleId)
        {
            selfObj.SetActive(true);
        }
        else
        {
            selfObj.SetActive(false);
        }
        // Ranks above 3 show as plain text with no badge. Ranks of 3 and below show a badge sprite
        // from GetIconByRank and clear the text, so rank 2 gets a badge and rank 7 shows "7".
        if (temp.rank>3)
        {
            rankLevelLbl.text = temp.rank.ToString();
            ranklevelSpt.gameObject.SetActive(false);
        }
        else
        {
            ranklevelSpt.gameObject.SetActive(true);
            ranklevelSpt.spriteName = CommonTools.GetIconByRank(temp.rank);
            ranklevelSpt.MakePixelPerfect();
            rankLevelLbl.text = string.Empty;
        }
    }
}
