/*
 * Fills a compact team-member slot in which a career head icon stands in for a 3D model, the level
 * is shown as plain digits and the relation badge has no text. OnPostWidgetAssemble binds widgets
 * by type and then by name, and SetContentImpl fills them from a TeamMemberInfo, with roleID -1
 * meaning an empty slot.
 */
using ProtoCommon;
using UnityEngine;

public class MemberTemplate2 : ASUIItemBase   
{
    //名字
    UILabel mMemberName;
    //战力
    UILabel mFighting;
    //等级
    UILabel mMemberLevel;
    //队长标记
    UISprite mLeaderIcon;
    //关系图标
    UISprite mRelationSprite;
    //玩家头像
    UIIcon mMemberIcon;

    /// <summary>
    /// Role ID of the shown member, or -1 for an empty slot.
    /// </summary>
    public int roleID;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Dispatch is by widget type first and GameObject name second; HeadIcon arrives as a
        // texture widget and is read as a UIIcon component.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.SUILabelWidget:
                switch (widget.widgetGo.name)
                {
                    case "MemberName":
                        mMemberName = (widget as SUILableWidget).lable;
                        break;

                    case "Fighting":
                        mFighting = (widget as SUILableWidget).lable;
                        break;

                    case "MemberLevel":
                        mMemberLevel = (widget as SUILableWidget).lable;
                        break;

                    default:
                        break;
                }
                break;

            case SteinUIWidgetType.SUISpriteWidget:
                switch (widget.widgetGo.name)
                {
                    
                    //队长标记
                    case "LeaderIcon":
                    mLeaderIcon = (widget as SUISpriteWidget).sprite;
                    break;

                    case "Relation":
                    mRelationSprite = (widget as SUISpriteWidget).sprite;
                    break;
                    default:
                    break;

                }
                break;

            case SteinUIWidgetType.SUITextureWidget:
                switch (widget.widgetGo.name)
                {
                    case "HeadIcon":
                        mMemberIcon = widget.widgetGo.GetComponent<UIIcon>();
                        break;
                    default:
                        break;
                }
                break;

            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            // Null content only logs and returns, leaving the previous display in place.
            Debug.Log("data is null");
            return;
        }
        else
        {
            _itemData = content;

            TeamlistManager.TeamMemberInfo ti = content as TeamlistManager.TeamMemberInfo;
            roleID = ti.roleID;
            // An empty slot hides the name, head and leader mark and blanks level and fighting,
            // unlike MemberTemplate, which hides only the name and model.
            if (ti.roleID == -1)
            {
                NGUITools.SetActive(mMemberName.gameObject, false);
                NGUITools.SetActive(mMemberIcon.gameObject, false);
                NGUITools.SetActive(mLeaderIcon.gameObject, false);
                mMemberLevel.text = string.Empty;
                mFighting.text = string.Empty;
            }
            else
            {
                // Uses the same NGUI color markup as MemberTemplate: green for the local player,
                // checked first, and grey for offline members.
                if (RoleCharacter.GetInstance().PlayerModel.RoleId.Equals(roleID.ToString()))
                {
                    mMemberName.text = "[00ff00]" + ti.memberName;
                }
                else if (ti.isOffLine)
                {
                    mMemberName.text = "[666666]" + ti.memberName;
                }
                else
                {
                    mMemberName.text = ti.memberName;
                }
                // The level is shown as plain digits, with no localized format string.
                mMemberLevel.text = ti.memberLevel.ToString();

                if (ti.isLeader)
                {
                    NGUITools.SetActive(mLeaderIcon.gameObject, true);
                }
                else
                {
                    NGUITools.SetActive(mLeaderIcon.gameObject, false);
                }
                //显示队伍战力
                mFighting.text = ti.fighting.ToString();
                //头像显示
                CommonTools.SetCareerHead(mMemberIcon, ti.career, ti.headID);
                // The name and head are activated after their content is set, which shows them
                // again if earlier empty-slot content hid them.
                NGUITools.SetActive(mMemberName.gameObject, true);
                NGUITools.SetActive(mMemberIcon.gameObject, true);
            }
            //显示关系图标
            SetRelationIcon(ti);
        }
    }

    private void SetRelationIcon(TeamlistManager.TeamMemberInfo ti)
    {
        // Only the sprite name changes per relation; None hides the badge and unlisted values
        // leave it as it was.
        switch (ti.relation)
        {
            case TeamlistManager.Relation.None:
                mRelationSprite.gameObject.SetActive(false);
                break;
            case TeamlistManager.Relation.Couple:
                mRelationSprite.spriteName = "banlv";
                mRelationSprite.gameObject.SetActive(true);
                break;
            case TeamlistManager.Relation.Friend:
                mRelationSprite.spriteName = "huoban";
                mRelationSprite.gameObject.SetActive(true);
                break;
            case TeamlistManager.Relation.JiYou:
                mRelationSprite.spriteName = "jiyou";
                mRelationSprite.gameObject.SetActive(true);
                break;
            case TeamlistManager.Relation.GuiMi:
                mRelationSprite.spriteName = "guimi";
                mRelationSprite.gameObject.SetActive(true);
                break;
            case TeamlistManager.Relation.SiDang:
                mRelationSprite.spriteName = "sidang";
                mRelationSprite.gameObject.SetActive(true);
                break;
            default:
                break;
        }
    }
}
