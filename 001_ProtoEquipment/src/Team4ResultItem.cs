/*
 * Fills one team row of the result list: rank and score text, the team flag, and up to four player
 * slots. OnPostWidgetAssemble collects the slot objects named "1" to "4" in the order they are
 * assembled. SetContentImpl maps the row's role entries onto those slots by index, and
 * RefreshPlayer fills or hides each slot.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ProtoMeleeFour;
using UnityEngine;

public class Team4ResultItem : ASUIItemBase
{
    /// <summary>
    /// 排名和积分信息
    /// </summary>
    private UILabel mRankLabel, mScoreLabel;

    private UISprite mFlagSprite;

    /// <summary>
    /// 玩家容器
    /// </summary>
    private List<GameObject> mPlayers = new List<GameObject>();

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Rank":
                mRankLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Score":
                mScoreLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Flag":
                mFlagSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            // 玩家容器
            case "1":
            case "2":
            case "3":
            case "4":
                // Slots are appended, so mPlayers index follows assembly order, and the loop in
                // SetContentImpl needs all four slots to be present.
                mPlayers.Add(widget.widgetGo);
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }

        MeleeFourResultItem msg = content as MeleeFourResultItem;
        // Rows of the player's own team, matched by team id against Battle1v1Data, get a different
        // color tag. That tag is applied to every text in the row, including the player slots.
        var color = msg.teamId == Battle1v1Data.GetInstance().mMyTeamID ? "[ff00ff]" : "[ffffff]";
        
        mRankLabel.text = color + string.Format(ManualLangCommon.GetString((int)SkyLangType.RankNumber), id + 1);
        mScoreLabel.text = color + msg.score;
        mFlagSprite.spriteName = CommonTools.GetTeam4Icon(msg.teamId);

        // Exactly four slots are visited. With 3 role entries, slot index 3 gets null and is
        // hidden; entries past the fourth are not shown.
        for (int i = 0; i < 4; i++)
        {
            if (i < msg.items.Count)
            {
                RefreshPlayer(msg.items[i], mPlayers[i], color);
            }
            else
            {
                RefreshPlayer(null, mPlayers[i], color);
            }
        }
    }

    private void RefreshPlayer(MeleeFourResultRoleItem role, GameObject panel, string color)
    {
        if (role == null)
        {
            panel.SetActive(false);
            return;
        }

        panel.SetActive(true);

        // Each child is found by name on every fill, so a slot needs children named Name, Level,
        // Score and Career.
        UILabel nameLabel = panel.transform.Find("Name").GetComponent<UILabel>();
        nameLabel.text = color + role.roleName;

        UILabel levelLabel = panel.transform.Find("Level").GetComponent<UILabel>();
        levelLabel.text = color + string.Format(ManualLangCommon.GetString((int)MiretraLangType.KingGuardLevelDes), role.roleLevel);
        
        UILabel scoreLabel = panel.transform.Find("Score").GetComponent<UILabel>();
        scoreLabel.text = color + role.score;

        UISprite icon = panel.transform.Find("Career").GetComponent<UISprite>();
        CommonTools.SetCareerIcon(icon, role.career);
    }
}
