/*
 * Fills one player row of the battle result list from a TeamBattleResultRoleItem. Widgets are
 * cached by name as they are assembled. SetContentImpl then writes the career head icon, name,
 * kill and death counts, server name and battle score into them.
 */
using UnityEngine;

public class WaterResultItem : ASUIItemBase
{
    private UIIcon mHead;
    private UILabel mName;
    private UILabel mScore1;
    private UILabel mScore2;
    private UILabel mScore3;
    private UILabel mfighting;

    public WaterResultItem()
        : base()
    {

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "HEAD":
                mHead = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "NAME":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "SCORE1":
                mScore1 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "SCORE2":
                mScore2 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "SCORE3":
                mScore3 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "fighting":
                mfighting = widget.widgetGo.GetComponent<UILabel>();
                break;

        }
    }

    public override void SetContentImpl(object content)
    {
        // A null content leaves the row showing whatever it held before.
        if (content == null)
        {
            return;
        }

        ProtoTeamBattle.TeamBattleResultRoleItem mData = content as ProtoTeamBattle.TeamBattleResultRoleItem;
        mHead.mMakePerfect = true;
        CommonTools.SetCareerHead(mHead, mData.career, mData.headIcon);
        mName.text = mData.roleName;
        // SCORE1 and SCORE2 hold the kill and death counts, while SCORE3 holds the server name
        // rather than a number.
        mScore1.text = mData.killNum.ToString();
        mScore2.text = mData.deadNum.ToString();
        mScore3.text = mData.serverName;
        mfighting.text = mData.battleScore.ToString();

    }

}
