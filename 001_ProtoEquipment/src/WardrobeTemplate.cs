/*
 * Renders one wardrobe slot in the wardrobe list and reports clicks on it. OnPostWidgetAssemble
 * binds child widgets by their names. SetContentImpl stores the slot's WardrobeInfoItem and
 * redraws it, and while the item is added to its container it also redraws on every
 * WardrobeManager change event. Refresh first resets every widget to an empty state and then shows
 * one of three views: a slot not yet owned (unlockable or level-locked), an owned empty slot, or
 * an owned slot filled with an outfit's name, icon, quality and score.
 */
using System.Collections.Generic;
using ProtoCommon;
using ProtoWardrobe;
using Albenor.Commons.Network;
using UnityEngine;

/// <summary>
/// 衣柜元素
/// </summary>
public class WardrobeTemplate : ASUIItemBase
{
    /// <summary>
    /// 按钮
    /// </summary>
    private UIButton mBtn;
    
    /// <summary>
    /// 品质
    /// </summary>
    private UISprite mQuality;

    /// <summary>
    /// 图标
    /// </summary>
    private UIIcon mIcon;

    /// <summary>
    /// 名字
    /// </summary>
    private UILabel mNameLabel;
    
    /// <summary>
    /// 锁定
    /// </summary>
    private UILabel mLockLabel;
    
    /// <summary>
    /// 类型
    /// </summary>
    private UISprite mType;
    
    /// <summary>
    /// 战力
    /// </summary>
    private UILabel mFightLabel;
    private GameObject mSprite;
    
    /// <summary>
    /// 金额
    /// </summary>
    private UILabel mMoneyLabel;
    
    private GameObject mPoint;
    /// <summary>
    /// 数据
    /// </summary>
    public WardrobeInfoItem mData;

    private static Dictionary<string, int> bhs;

    /// <summary>
    /// 后处理:用于初始化动态生成的组件
    /// </summary>
    /// <param name="widget">Widget.</param>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Each child is matched by its GameObject name, and names not listed are ignored. The
        // prefab must contain every one of these names before Refresh runs, because Refresh uses
        // each bound field without a null check.
        switch (widget.widgetGo.name) {
            case "Click":
                mBtn = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Lock":
                mLockLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Type":
                mType = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Fight":
                mFightLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Sprite":
                mSprite = widget.widgetGo;
                break;
            case "Money":
                mMoneyLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Point":
                mPoint = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // A content object of any other type yields null here, and Refresh reads mData at once, so
        // callers must pass a WardrobeInfoItem.
        mData = content as WardrobeInfoItem;
        Refresh();
    }

    public override void OnAdd()
    {
        base.OnAdd();
        // Paired with the removal in OnRemove, so items taken out of the container stop redrawing
        // on manager changes.
        WardrobeManager.GetInst().OnChangeInvoke += OnUpdateInvoke;
    }

    public override void OnRemove()
    {
        base.OnRemove();
        WardrobeManager.GetInst().OnChangeInvoke -= OnUpdateInvoke;
    }

    public void OnClickSelect()
    {
        // Event code 0 goes to the container's OnItemEvent, which WardrobeUI handles in
        // ContainTemplateInvoke.
        InvokeItemEvent(0);
    }

    void OnUpdateInvoke(int index)
    {
        // The changed index is ignored, so every subscribed slot redraws itself on any change.
        Refresh();
    }

    /// <summary>
    /// 刷新
    /// </summary>
    private void Refresh()
    {
        mType.spriteName = WardrobeManager.GetInst().GetTypeIcon(mData.type);
        // All optional widgets are reset first because templates are reused with new content, and
        // the branches below only turn on what they need.
        mNameLabel.text = string.Empty;
        mQuality.gameObject.SetActive(false);
        mIcon.gameObject.SetActive(false);
        mFightLabel.gameObject.SetActive(false);
        mLockLabel.text = string.Empty;
        mMoneyLabel.gameObject.SetActive(false);
        // Shown only when id is a multiple of 5: ids 0, 5 and 10 show it, and id 7 hides it.
        mSprite.SetActive(id % 5 == 0);
        mPoint.SetActive(false);

        // No instance id means the slot is not yet owned. It is clickable only once the wardrobe
        // upgrade level reaches the slot's required level; for example, level 3 against a required
        // 5 disables the button and fills localized string 23208 with 5.
        if (string.IsNullOrEmpty(mData.instanceId))
        {
            var userlevel = WardrobeManager.GetInst().mMsg.upgradeItem.level;
            if (userlevel >= mData.level)
            {
                mBtn.enabled = true;
                // The cost label appears only for a positive token cost, and its child named Icon
                // gets the token type's small icon.
                if (mData.tokenTypeItem != null && mData.tokenTypeItem.num > 0)
                {
                    mMoneyLabel.gameObject.SetActive(true);
                    mMoneyLabel.text = mData.tokenTypeItem.num.ToString();

                    var icon = mMoneyLabel.transform.Find("Icon").GetComponent<UISprite>();
                    icon.spriteName = CommonTools.GetTokenTypeSmallIcon(mData.tokenTypeItem.type);
                }
            }
            else
            {
                mBtn.enabled = false;
                mLockLabel.text = "[C32E00]" + string.Format(ManualLangCommon.GetString(23208), mData.level);
            }
            return;
        }

        mBtn.enabled = true;
        // An owned slot is either empty, with the marker shown when IsFree reports its type as
        // free, or holds an outfit looked up by funcType and instance id.
        if (WardrobeManager.GetInst().IsEmpty(mData.instanceId))
        {
            mLockLabel.text = ManualLangCommon.GetString(23212);
            mPoint.SetActive(WardrobeManager.GetInst().IsFree(mData.type));
        }
        else
        {
            WardrobeData data = WardrobeManager.GetInst().GetData(mData.funcType, mData.instanceId);
            // If no outfit data is found, the slot keeps the reset view with the empty lock label
            // set above.
            if (data == null)
                return;
            mLockLabel.text = string.Empty;
            mQuality.gameObject.SetActive(true);
            mIcon.gameObject.SetActive(true);
            mNameLabel.text = CommonTools.GetColorByQuality(data.mQuality) + data.mName;
            mIcon.IconID = data.mIcon;
            CommonTools.SetQuality(mQuality, data.mQuality);
            mFightLabel.gameObject.SetActive(true);
            mFightLabel.text = data.mScore.ToString();
        }
    }
}
