/*
 * Drives one possession grid cell. It shows the item placed in its grid slot, an open-slot marker,
 * or a locked marker. On a tap it shows the lock message, opens the selection UI, or asks the
 * server to act on the placed item. OnPostWidgetAssemble caches widgets by name. SetContentImpl
 * uses mOpenState and mGridId to look up the slot's item in
 * BrushManDataManager.RoleIceceptItemList. ClickItem relies on the same fields and on the
 * IceceptItem found by SetContentImpl, so content must be set before taps are handled.
 */
using UnityEngine;
using ProtoIcecept;
using Albenor.Commons.Network;

public class FuShenBrushManItem : ASUIItemBase
{
    /// <summary>
    /// UI id inside the Brushman module that ClickItem opens when that UI is not already open.
    /// </summary>
    private const int SELECT_UI_ID = 2;

    private UIIcon mIconSprite;
    private UISprite mStateSprite;
    private UISprite mFrame;
    private UILabel mLevelLabel;
    private GameObject mStarsObj;
    private GameObject mEffect;
    private UISprite typeSpt;
    private UILabel starNumLbl;

    /// <summary>
    /// Item whose gridId matches this slot, found in SetContentImpl. It is null when no item sits
    /// in the slot. It is only refreshed while the slot is open.
    /// </summary>
    private RoleIceceptItem IceceptItem;
    private int mGridId;
    /// <summary>
    /// 1 means open and any other value takes the locked display in SetContentImpl, while ClickItem
    /// only rejects 0.
    /// </summary>
    private int mOpenState;
    private string mOpenTips;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.Type)
        {
            case SteinUIWidgetType.Lable:
                if (widget.widgetGo.name == "LevelLabel")
                {
                    mLevelLabel = (widget as SUILableWidget).lable;
                }
                else
                {
                    starNumLbl = (widget as SUILableWidget).lable;
                }
                break;
            case SteinUIWidgetType.Sprite:
                if (widget.widgetGo.name == "IconSprite")
                {
                    mIconSprite = widget.widgetGo.GetComponent<UIIcon>();
                }
                else if (widget.widgetGo.name == "stateSprite")
                {
                    mStateSprite = (widget as SUISpriteWidget).sprite;
                }
                else if (widget.widgetGo.name == "FrameSprite")
                {
                    mFrame = (widget as SUISpriteWidget).sprite;
                }
                else if (widget.widgetGo.name == "typeSprite")
                {
                    typeSpt = (widget as SUISpriteWidget).sprite;
                }
                break;
            case SteinUIWidgetType.GameObject:
                if (widget.widgetGo.name == "stars")
                {
                    mStarsObj = widget.widgetGo;
                }
                else if (widget.widgetGo.name == "effect")
                {
                    mEffect = widget.widgetGo;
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

        if (mOpenState == 1)//开放的
        {
            // Find returns the first item whose gridId equals this slot's id, or null if there is
            // none.
            IceceptItem = BrushManDataManager.GetInstance().RoleIceceptItemList.Find(o => { return o.gridId == mGridId; });
            if (IceceptItem != null)//如果格子里有数据
            {
                NGUITools.SetActive(mIconSprite.gameObject, true);
                NGUITools.SetActive(mStateSprite.gameObject, false);
                NGUITools.SetActive(mStarsObj, true);
                NGUITools.SetActive(mLevelLabel.transform.parent.gameObject, true);
                mIconSprite.IconID = IceceptItem.item.iconId;//头像
                mLevelLabel.text = IceceptItem.level.ToString();//等级
                ShowStarsByStar_Level(IceceptItem.curStar);//星星
                CommonTools.SetQuality(mFrame, IceceptItem.item.quality);//背景上的框（星）
                CommonTools.SetGoodsEffect(mEffect, IceceptItem.item.effectId);
                typeSpt.gameObject.SetActive(true);
                typeSpt.spriteName = CommonTools.GetSpriteNameByType(IceceptItem.item.iceceptType);
            }
            else//格子里没有数据
            {
                NGUITools.SetActive(mIconSprite.gameObject, false);
                NGUITools.SetActive(mStateSprite.gameObject, true);
                NGUITools.SetActive(mStarsObj, false);
                // mOpenState is 1 here, so this picks the open-slot sprite.
                mStateSprite.spriteName = GetSpriteNameByGridState(mOpenState);
                NGUITools.SetActive(mLevelLabel.transform.parent.gameObject, false);
                CommonTools.SetQuality(mFrame, 0);//背景框
                starNumLbl.text = string.Empty;
                typeSpt.gameObject.SetActive(false);
            }
        }
        else//如果锁住了
        {
            NGUITools.SetActive(mIconSprite.gameObject, false);
            NGUITools.SetActive(mStateSprite.gameObject, true);
            NGUITools.SetActive(mStarsObj, false);
            NGUITools.SetActive(mLevelLabel.transform.parent.gameObject, false);
            mLevelLabel.text = string.Empty;
            // State 0 gives the lock sprite. A state other than 0 or 1 gives an empty sprite name.
            mStateSprite.spriteName = GetSpriteNameByGridState(mOpenState);
            CommonTools.SetQuality(mFrame, 0);//背景框
            starNumLbl.text = string.Empty;
            typeSpt.gameObject.SetActive(false);
        }
    }

    private string GetSpriteNameByGridState(int state)
    {
        // Any state other than 0 or 1 falls through and returns this empty string.
        string spriteName = string.Empty;
        switch (state)
        {
            case 0:
                spriteName = "goods_bind";
                break;
            case 1:
                spriteName = "smelt_jiahao";
                break;
        }
        return spriteName;
    }
    //显示星级
    private void ShowStarsByStar_Level(int star_level)
    {
        // Same rule as the consumable cell: from 6 stars up, one star and an "X" count label are
        // shown. Below 6, one sprite is shown per star and the label is cleared.
        for (int i = 0; i < mStarsObj.transform.childCount; i++)
        {
            mStarsObj.transform.GetChild(i).GetComponent<UISprite>().alpha = 0;
        }
        if (star_level >= 6)
        {
            mStarsObj.transform.GetChild(0).GetComponent<UISprite>().alpha = 1;
            starNumLbl.text = string.Format("X{0}", star_level);
            return;
        }
        else
        {
            for (int i = 0; i < star_level; i++)
            {
                mStarsObj.transform.GetChild(i).GetComponent<UISprite>().alpha = 1;
            }
        }
        starNumLbl.text = string.Empty;
    }

    public void ClickItem()
    {
        // A locked slot shows mOpenTips and stops before anything else runs.
        if (mOpenState == 0)
        {
            AlertHelper.Text(mOpenTips, 3);
            return;
        }
        // While the selection UI is closed, a tap only opens it. A request is sent only when that
        // UI is already open and the slot holds an item.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineBrushMan.MODULE_ID, SELECT_UI_ID) == false)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBrushMan.MODULE_ID, SELECT_UI_ID, null);
            return;
        }
        if (IceceptItem == null) return;
        C0425_RoleIceceptMergeReqMessage msg = new C0425_RoleIceceptMergeReqMessage();
        // This request uses type 0 and carries the slot's grid id together with the placed item's
        // id. The selection cells send type 1 without a grid id.
        msg.type = 0;
        msg.id = IceceptItem.id;//上面的id
        msg.gridId = mGridId;
        Notification notifyReq = GameServerHelper.GetInstance().GetMessage(425);
        notifyReq.SetData<C0425_RoleIceceptMergeReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notifyReq);
    }
}
