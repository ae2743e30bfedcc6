/*
 * Displays one baby slot in a list: either a born baby (a ProtoChild.ChildBaseItem) or, when the
 * content is null, the unborn slot. OnPostWidgetAssemble caches child widgets by GameObject name,
 * so it must run before SetContentImpl. SetContentImpl stores the content, runs Refresh,
 * RefreshFight and RefRedPoint against it, and sets the slot's toggle from BabyManager's current
 * Id. While the item is added, BabyManager events re-run those refreshes. A click asks the server
 * for the child panel with message 1901.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoCommon;
public class BabyItem : ASUIItemBase {

    private UISprite mQuality;
    private UIIcon mIcon;
    private UILabel mState;
    private UILabel mLevel;
    private GameObject mBtn;
    private GameObject mFight;
    private GameObject mWandewed;

    /// <summary>
    /// Null both when no content was given and when the content is not a ChildBaseItem; every
    /// method here treats null as the unborn slot.
    /// </summary>
    private ProtoChild.ChildBaseItem mBabyItemInfo;

    private static Dictionary<string, int> sNameIndex;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched by exact GameObject name. The refresh methods use these fields
        // without null checks, so each named child must exist.
        switch (widget.widgetGo.name)
        {
            case "frame":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Wandewed":
                mWandewed = widget.widgetGo;
                break;
            case "icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "State":
                mState = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "tips_btn":
                mBtn = widget.widgetGo;
                // Only the tips button receives clicks, and OnItemClick also sets the toggle on
                // it.
                UIEventListener.Get(widget.widgetGo).onClick = OnItemClick;
                break;
            case "Fight":
                mFight = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mBabyItemInfo = content as ProtoChild.ChildBaseItem;
        // Refresh runs before RefRedPoint. For the unborn slot only Refresh hides Wandewed, while
        // for a born baby RefRedPoint then sets Wandewed from completeTravel.
        Refresh();
        RefreshFight();
        RefRedPoint();
        // The toggle is on in two cases: this is the unborn slot and BabyManager has no current
        // Id, or this baby's id equals that Id. Every other slot is turned off.
        if (mBabyItemInfo == null && System.String.IsNullOrEmpty(BabyManager.GetInst().Id))
        {
            mBtn.GetComponent<UIToggle>().Set(true);
        }
        else if (mBabyItemInfo != null && mBabyItemInfo.id.Equals(BabyManager.GetInst().Id))
        {
            mBtn.GetComponent<UIToggle>().Set(true);
        }
        else
        {
            mBtn.GetComponent<UIToggle>().Set(false);
        }
    }

    private void Refresh()
    {
        // Cleared first so that a born baby, or an unborn type of 0 or less, shows no leftover
        // state text.
        mState.text = string.Empty;

        if (mBabyItemInfo != null)
        {
            mIcon.IconID = mBabyItemInfo.iconId;

            mLevel.gameObject.SetActive(false);
            mState.gameObject.SetActive(false);

            // The level label appears only for level 1 and up; level 0 or below keeps it hidden.
            if (mBabyItemInfo.level > 0)
            {
                mLevel.text = mBabyItemInfo.level.ToString();
                mLevel.gameObject.SetActive(true);
            }
        }
        else
        {
            mWandewed.SetActive(false);
            // Fixed icon id for the unborn slot.
            mIcon.IconID = 100443;
            mState.gameObject.SetActive(true);
            mLevel.gameObject.SetActive(false);
            // Type 1 picks string 63914 and any type above 1 picks 63915; a type of 0 or below
            // leaves the text empty.
            if (BabyManager.GetInst().UnBornBabyType == 1)
            {
                mState.text = ManualLangCommon.GetString(63914);
            }
            else if (BabyManager.GetInst().UnBornBabyType > 1)
            {
                mState.text = ManualLangCommon.GetString(63915);
            }
        }
    }

    /// <summary>
    /// 幼崽红点刷新
    /// </summary>
    private void RefRedPoint()
    {
        if (mBabyItemInfo != null)
        {
            // Wandewed mirrors completeTravel. For null content this method changes nothing, so
            // the hiding done in Refresh stands.
            if (mBabyItemInfo.completeTravel)
            {

                mWandewed.SetActive(true);
            }
            else
            {
                mWandewed.SetActive(false);
            }
        }
     }

    /// <summary>
    /// 幼崽战斗刷新
    /// </summary>
    private void RefreshFight()
    {
        if (mBabyItemInfo != null)
        {
            // Type 0 hides the fight marker, and types 1 and 2 show it. Any other type leaves the
            // marker as the previous content set it.
            if (mBabyItemInfo.type == 0)
            {
                mFight.SetActive(false);
            }
            else if (mBabyItemInfo.type == 1)
            {
                mFight.SetActive(true);
            }
            else if (mBabyItemInfo.type == 2)
            {
                mFight.SetActive(true);
            }
        }
        else
        {
            mFight.SetActive(false);
        }
    }

    public override void OnAdd()
    {
        base.OnAdd();
        // The same eight handlers are removed in OnRemove. The two sets must stay matched, or
        // BabyManager keeps calling this item's refreshes after it leaves the list.
        BabyManager.GetInst().LevelUp += Refresh;
        BabyManager.GetInst().ShapeNotifyNotif += Refresh;
        BabyManager.GetInst().LevelNewNotify += Refresh;
        BabyManager.GetInst().Battl += RefreshFight;
        BabyManager.GetInst().NewBattleScore += RefreshFight;
        BabyManager.GetInst().BornNotify += Refresh;
        BabyManager.GetInst().TravelReward += RefRedPoint;
        BabyManager.GetInst().TravelWader += RefRedPoint;
    }

    public override void OnRemove()
    {
        base.OnRemove();
        BabyManager.GetInst().BornNotify -= Refresh;
        BabyManager.GetInst().TravelReward -= RefRedPoint;
        BabyManager.GetInst().TravelWader -= RefRedPoint;
        BabyManager.GetInst().LevelUp -= Refresh;
        BabyManager.GetInst().LevelNewNotify -= Refresh;
        BabyManager.GetInst().ShapeNotifyNotif -= Refresh;
        BabyManager.GetInst().Battl -= RefreshFight;
        BabyManager.GetInst().NewBattleScore -= RefreshFight;
    }

    private void OnItemClick(GameObject pObj)
    {
        // The toggle is set before the null check, so the slot is selected on click even when no
        // request goes out.
        pObj.GetComponent<UIToggle>().Set(true);

        if (mBabyItemInfo != null)
        {
            // Request 1901 carries the clicked baby's id.
            var req = new ProtoChild.C1901_ChildPanelReqMessage();
            var message = GameServerHelper.GetInstance().GetMessage(1901);
            req.id = mBabyItemInfo.id;
            message.SetData(req);
            GameServerHelper.GetInstance().SendMessage(message);
        }
        else if (BabyManager.GetInst().UnBornBabyType > 0)
        {
            // With no baby but an unborn type above 0, the same request is sent with an empty id.
            // A type of 0 or below sends nothing.
            var req = new ProtoChild.C1901_ChildPanelReqMessage();
            var message = GameServerHelper.GetInstance().GetMessage(1901);
            req.id = string.Empty;
            message.SetData(req);
            GameServerHelper.GetInstance().SendMessage(message);
        }
    }
}
