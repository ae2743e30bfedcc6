/*
 * Fills one row of a ranked list from a ProtoMelee.RankItem: the role name, a career head icon,
 * the score, a grid of reward item cells and a one-based position. OnPostWidgetAssemble caches the
 * named child widgets, and OnInit gives the reward grid its item template. Both have to finish
 * before SetContentImpl, which writes to those cached widgets. Once a row first gets content it
 * also creates an avatar child under the career icon. An async avatar request then decides whether
 * the avatar or the plain icon is shown.
 */
using System;
using UnityEngine;

public class TombKing2FightRankItem : ASUIItemBase
{
    private UILabel mLevelLbl;
    private UILabel mNamelbl;
    private UIIcon mIcon;
    private UILabel mRankLbl;
    private ContainerWidget mAwardCon;
    private AvatarComponent roleIcon;

    /// <summary>
    /// Each assembled child widget is matched by its GameObject name and cached in the field that
    /// SetContentImpl later fills. Names that are not listed are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "LevelLabel":
                {
                    mLevelLbl = (widget as SUILableWidget).lable;
                    break;
                }
            case "NameLabel":
                {
                    mNamelbl = (widget as SUILableWidget).lable;
                    break;
                }
            case "RankLabel":
                {
                    mRankLbl = (widget as SUILableWidget).lable;
                    break;
                }
            case "VocationIcon":
                {
                    mIcon = widget.widgetGo.GetComponent<UIIcon>();
                    break;
                }
            case "AwardGrid":
                {
                    mAwardCon = widget as ContainerWidget;
                    break;
                }
        }
    }

    /// <summary>
    /// Null content leaves the row as it was. Any exception in the rest is caught and logged, so an
    /// error in one row is not passed on to the caller.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        try
        {
            ProtoMelee.RankItem item = content as ProtoMelee.RankItem;
            mNamelbl.text = item.roleName;
            CommonTools.SetCareerHead(mIcon, item.career, item.headIcon);
            // The field named mRankLbl receives the score. The numeric position goes to mLevelLbl
            // further down.
            mRankLbl.text = item.score.ToString();
            (mAwardCon.container).Clear();
            mAwardCon.SetContents(CommonTools.GetItemCell(item.item, true).ToArray(), -1);
            (mAwardCon.container).Reposition();
            // Shows id plus one, so an id of 0 displays "1".
            mLevelLbl.text = (id + 1).ToString();
            // The avatar is made only once per row, from the HeadContainer resource prefab, and is
            // parented under the career icon's GameObject. Later refreshes reuse it.
            if (roleIcon == null)
            {
                UnityEngine.GameObject headPrefab = UnityEngine.Resources.Load("UI/Mask/HeadContainer") as UnityEngine.GameObject;
                roleIcon = NGUITools.AddChild(mIcon.gameObject, headPrefab).GetComponent<AvatarComponent>();
            }
            if (roleIcon != null)
            {
                // BreakCallBack runs on the existing avatar before each new DateSet call registers
                // its callback.
                roleIcon.BreakCallBack();
            }
            // The request is keyed by the role id as a string. The callback toggles between the
            // avatar and the career icon.
            roleIcon.DateSet(item.roleId.ToString(), delegate(bool isSuccess)
                {
                    if (isSuccess)
                    {
                        roleIcon.gameObject.SetActive(true);
                        mIcon.IconID = 0;
                        // The avatar is sized to 50 by 50 and drawn one depth above the icon's
                        // widget, so it covers the icon. For an icon at depth 10, the avatar gets
                        // depth 11.
                        roleIcon.SetSize(50, 50).SetDepth(mIcon.GetComponent<UIWidget>().depth + 1);
                    }
                    else
                    {
                        roleIcon.gameObject.SetActive(false);
                        mIcon.gameObject.SetActive(true);
                    }
                });
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogError(ex.ToString());
        }
    }

    /// <summary>
    /// SetModule(113) runs before the TombKing2GoodsItem template is loaded through this item. The
    /// loaded prefab has that component ensured on it and becomes the reward grid's template. A
    /// failure here is logged rather than thrown.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        try
        {
            base.SetModule(113);
            UnityEngine.GameObject prefab = base.LoadGameObject("TombKing2GoodsItem");
            mAwardCon.SetPrefab(SteinGeneralUtils.EnsureComponent<TombKing2GoodsItem>(prefab));
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogError(ex.ToString());
        }
    }
}
