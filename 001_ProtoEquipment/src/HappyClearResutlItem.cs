/*
 * One row of the happy clear result ranking: player name, score, rank number and medal, career
 * head, a marker for the local player, and counts for four piece types. Widgets are bound by child
 * name. SetContentImpl redraws everything from a RoleRankResultItem and keeps that item in the
 * public pRoleResultItem field.
 */
using UnityEngine;
using ProtoMatchThree;

public class HappyClearResutlItem : ASUIItemBase
{
    public RoleRankResultItem pRoleResultItem;
    UILabel mGold;
    UILabel mBlack;
    UILabel mRed;
    UILabel mWhite;
    UILabel mScore;
    public UILabel mUp;
    UILabel mName;
    GameObject mMe;
    UISprite mRank;
    UILabel mRankLbl;
    UIIcon mCareer;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "gold":
                {
                    mGold = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "black":
                {
                    mBlack = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "red":
                {
                    mRed = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "white":
                {
                    mWhite = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "score":
                {
                    mScore = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "up":
                {
                    mUp = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "name":
                {
                    mName = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "RankLbl":
                {
                    mRankLbl = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "Rank":
                {
                    mRank = widget.widgetGo.GetComponent<UISprite>();
                }
                break;
            case "Career":
                {
                    mCareer = widget.widgetGo.GetComponent<UIIcon>();
                }
                break;
            case "Me":
                {
                    mMe = widget.widgetGo;
                }
                break;
            default:
                break;
        }
    }


    public override void SetContentImpl(object content)
    {
        // A null content only logs and returns, so the row keeps whatever it showed before.
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }

        pRoleResultItem = (content as RoleRankResultItem);
        // The name is shortened by GetEllipticalText with 2 as its argument before display.
        mName.text = CommonTools.GetEllipticalText(pRoleResultItem.name, 2);

        mScore.text = pRoleResultItem.score.ToString();
        mRankLbl.text = pRoleResultItem.rankId.ToString();
        // Ranks up to 3 also show a medal sprite built from the rank; for example, rank 2 uses
        // yb_pm2. Higher ranks hide it. The number label is set in both cases.
        if (pRoleResultItem.rankId <= 3)
        {
            mRank.gameObject.SetActive(true);
            mRank.spriteName = "yb_pm" + pRoleResultItem.rankId;
        }
        else
        {
            mRank.gameObject.SetActive(false);
        }
        // The up label is cleared on every redraw.
        mUp.text = string.Empty;
        // The marker shows only when roleId, as text, equals the local player's RoleId.
        mMe.SetActive(pRoleResultItem.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId));
        CommonTools.SetCareerHead(mCareer, pRoleResultItem.career, pRoleResultItem.headIcon);
        // All four counts start at x0, so any piece type missing from matchNumItem still reads
        // zero.
        mWhite.text = mRed.text = mBlack.text = mGold.text = "x0";
        foreach (ProtoCommon.IntPairItem cell in pRoleResultItem.matchNumItem)
        {
            // Keys 1 to 4 fill the white, red, black and gold labels in that order. Other keys are
            // ignored, and a repeated key keeps its last value. For example, pairs (2,5) and (4,1)
            // give red x5, gold x1 and x0 for the rest.
            switch (cell.key)
            {
                case 1:
                    {
                        mWhite.text = "x" + cell.value.ToString();
                    }
                    break;
                case 2:
                    {
                        mRed.text = "x" + cell.value.ToString();
                    }
                    break;
                case 3:
                    {
                        mBlack.text = "x" + cell.value.ToString();
                    }
                    break;
                case 4:
                    {
                        mGold.text = "x" + cell.value.ToString();
                    }
                    break;
            }
        }
    }
}
