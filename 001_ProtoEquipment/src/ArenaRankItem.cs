/*
 * Draws one row of the async arena ranking list from an AsyncSpriteRankItem. OnPostWidgetAssemble
 * caches the row's labels and sprites by widget GameObject name, and SetContentImpl fills them, so
 * assembly has to run before content is set. ClickItem raises the item event and, when the row
 * belongs to another player, opens that player's operation panel.
 */
using UnityEngine;
using System;
using ProtoArena;
using ProtoCommon;
using ProtoAsyncArena;
using ProtoRole;
using ProtoFriend;
using System.Text;

public class ArenaRankItem : ASUIItemBase
{
    UILabel mRankLabel;

    UILabel mLevelLabel;

    UILabel mNameLabel;

    UILabel mSoulLabel;

    UISprite mRankSprite;

    UISprite mSoulSprite;

    ProtoAsyncArena.AsyncSpriteRankItem RankItemInfo;

    public ArenaRankItem()
    {
    }

    /// <summary>
    /// Widgets are matched first by type and then by GameObject name. A named widget under a
    /// different type is not cached, and its field stays null.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.Type)
        {
            case SteinUIWidgetType.SPRIET:
                switch (widget.widgetGo.name)
                {
                    case "RankSprite":
                        mRankSprite = (widget as SUISpriteWidget).sprite;
                        break;
                    case "SoulSprite":
                        mSoulSprite = (widget as SUISpriteWidget).sprite;
                        break;
                }
                break;
            case SteinUIWidgetType.LABEL:
                switch (widget.widgetGo.name)
                {
                    case "RankLabel":
                        mRankLabel = (widget as SUILableWidget).lable;
                        break;
                    case "LevelLabel":
                        mLevelLabel = (widget as SUILableWidget).lable;
                        break;
                    case "NameLabel":
                        mNameLabel = (widget as SUILableWidget).lable;
                        break;
                    case "SoulLabel":
                        mSoulLabel = (widget as SUILableWidget).lable;
                        break;
                }
                break;
            case SteinUIWidgetType.DROPMENU:
                switch (widget.widgetGo.name)
                {
                    case "RankItemClickMenu":
                        break;
                }
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        RankItemInfo = content as ProtoAsyncArena.AsyncSpriteRankItem;

        // Ranks 1 to 3 show a medal sprite in place of the number. For example, rank 2 hides the
        // label and uses "yb_pm2", while rank 7 shows "7" in the label. A rank of 0 or below also
        // takes this branch but keeps the sprite name it already had.
        if (RankItemInfo.rank <= 3)
        {
            NGUITools.SetActive(mRankLabel.gameObject, false);
            NGUITools.SetActive(mRankSprite.gameObject, true);
            switch (RankItemInfo.rank)
            {
                case 1:
                    {
                        mRankSprite.spriteName = "yb_pm1";
                        break;
                    }
                case 2:
                    {
                        mRankSprite.spriteName = "yb_pm2";
                        break;
                    }
                case 3:
                    {
                        mRankSprite.spriteName = "yb_pm3";
                        break;
                    }
            }

            // Resizes the sprite to match the sprite name that was just chosen.
            mRankSprite.MakePixelPerfect();
        }
        else
        {
            NGUITools.SetActive(mRankLabel.gameObject, true);
            NGUITools.SetActive(mRankSprite.gameObject, false);

            mRankLabel.text = RankItemInfo.rank.ToString();
        }

        // Puts the level into localized format string 50001.
        mLevelLabel.text = string.Format(ManualLangCommon.GetString(50001), RankItemInfo.level.ToString());
        mNameLabel.text = RankItemInfo.name;
        mSoulLabel.text = RankItemInfo.soulName;
    }

    public void ClickItem()
    {
        if (RankItemInfo.roleType == 4)  //发送方是娱乐AI玩家，return;
        {
            return;
        }

        // Raised before the own-row check, so listeners hear clicks on the player's own row too.
        // Rows with role type 4 return before this point.
        InvokeItemEvent(0);

        // CharacterId is a string, so the numeric roleId is converted before comparing. Clicking
        // the player's own row opens nothing more.
        if (RoleCharacter.GetInstance().CharacterId != RankItemInfo.roleId.ToString())
        {
            //打开明细列表
            PlayerOperationInfo info = PlayerOperationInfo.GetInstance();

            //role ID
            //Name
            //Guild ID
            //Guild NAME
            //level
            //classes
            info.SetInfo(RankItemInfo.roleId, RankItemInfo.name, RankItemInfo.guildId, string.Empty, RankItemInfo.level, RankItemInfo.career, 0x300477, Vector3.zero, null);

            // SetInfo above stores the target on the shared PlayerOperationInfo instance, with an
            // empty guild name and a zero position, before the role-head module is called with
            // operation 22.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 22, true);
        }

    }

    public void ClickMenu()
    {
    }

    public void ClickLook()
    {
    }

    public void ClickPrivateChat()
    {
    }

    public void ClickAddFriend()
    {
    }

    public void ClickFromTeam()
    {
    }
}
