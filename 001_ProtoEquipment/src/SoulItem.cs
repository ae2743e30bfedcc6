/*
 * Holds the list cell for a shape-shifting item, plus small attribute row types. SoulItem treats
 * null content as an empty slot, disabling its toggle and hiding its panel. Otherwise it shows the
 * icon, quality, upgrade level, fight and lock markers, a red point and, for server proto versions
 * above 11, a help marker. Clicking selects the item through the module's SOUL_SELECT call.
 * SoulAttrInfo carries a type, a value and a next-value text that SoulAttriItem renders as one
 * row, and SoulShapeAttrItem shows a single string.
 */
using System;

using UnityEngine;


public class SoulItem : ASUIItemBase
{
    UIToggle mBtn;
    GameObject mPanel;
    UIIcon mIcon;
    UISprite mQuality;
    UILabel mLevelLabel;
    UISprite mGrade;
    GameObject mFight;
    GameObject mHelp;
    GameObject mLock;
    public GameObject mFocus;
    GameObject mPoint;

    /// <summary>
    /// Set by SetContentImpl and cleared by OnRemove; OnClickSelect, RefreshState and
    /// RefreshHelpState return early while it is null.
    /// </summary>
    public ProtoShapeShifting.ShapeShiftingItem mSoul = null;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
            case "Click":
                mBtn = widget.widgetGo.GetComponent<UIToggle>();
                break;
            case "Panel":
                mPanel = widget.widgetGo;
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Level":
                mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Grade":
                mGrade = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Fight":
                mFight = widget.widgetGo;
                break;
            case "Lock":
                mLock = widget.widgetGo;
                break;
            case "Focus":
                mFocus = widget.widgetGo;
                break;
            case "Point":
                mPoint = widget.widgetGo;
                break;
            case "Help":
                mHelp = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            mBtn.enabled = false;
            mPanel.SetActive(false);
            return;
        }
        else
        {
            mSoul = content as ProtoShapeShifting.ShapeShiftingItem;
            mBtn.enabled = true;
            mPanel.SetActive(true);
            mIcon.IconID = mSoul.iconId;
            CommonTools.SetQuality(mQuality, mSoul.quality);
            // The grade sprite is hidden on every fill.
            mGrade.gameObject.SetActive(false);

            mLevelLabel.text = mSoul.upgradeItem.upgradeLevel.ToString();

            RefreshState();

            RefreshPoint();

            // Each fill starts unselected; OnClickSelect is what switches the toggle on.
            mBtn.Set(false);

            // At proto version 11 or below, the help marker is left untouched here.
            if (GameMainRoleEnterManager.GetInstance().mServerProtoVersion > 11)
            {
                RefreshHelpState();
            }
        }
    }

    public override void OnAdd()
    {
        base.OnAdd();

    }

    public override void OnRemove()
    {
        base.OnRemove();
        mSoul = null;
    }


    #region UI 方法
    /// 点击选择，获取Item 信息 变化展示
    public void OnClickSelect()
    {
        if (mSoul == null)
        {
            return;
        }
        mBtn.Set(true);
        // Hands the item to the soul module, which handles the selection change.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.SOUL_SELECT, mSoul);
    }

    public void RefreshState()
    {
        if (mSoul == null)
        {
            return;
        }
        // state 1 shows the fight marker, while the lock marker shows only for a locked item in
        // state 0, so the two never appear together.
        mFight.SetActive(mSoul.state == 1 && true);
        mLock.SetActive(mSoul.@lock && mSoul.state == 0);
        RefreshPoint();
    }

    public void RefreshLevel()
    {
        mLevelLabel.text = mSoul.upgradeItem.upgradeLevel.ToString();
    }

    public void RefreshPoint()
    {
        // Only the fighting instance can show a red point. For it, toggle value 1 shows the point
        // when red point 54 or 55 is set, 6 hides it, and any other value leaves it as it was.
        if (!mSoul.instanceId.Equals(SoulManager.GetInstance().mFightInstanceID))
        {
            mPoint.SetActive(false);
            return;
        }
        if (SoulMainUI.mToggleValue == 1)
        {
            mPoint.SetActive(RedPointSystem.GetInstance().IsNormalHavePoint(54) ||
                    RedPointSystem.GetInstance().IsNormalHavePoint(55));
            return;
        }
        if (SoulMainUI.mToggleValue == 6)
        {
            mPoint.SetActive(false);
            return;
        }
    }

    #region 器魂助战
    public void RefreshHelpState()
    {
        if(mSoul == null)
            return;
        // The help marker flags an item that is in the group but is not the fighting one.
        mHelp.SetActive(!mSoul.instanceId.Equals(SoulManager.GetInstance().mFightInstanceID) 
                                    && SoulManager.GetInstance().IsShapeShifitInGroup(mSoul.instanceId));
    }

    #endregion
    #endregion
}

/// <summary>
/// One attribute row: type selects the name, value is the current amount, and add is the next-level
/// text, which is empty at max level.
/// </summary>
public class SoulAttrInfo
{
    public int type;
    public int value;
    public string add;
}

public class SoulAttriItem : ASUIItemBase
{
    UILabel mName;
    UILabel mValue;
    UILabel mAdd;

    SoulAttrInfo mAttri;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "attrName":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "attrValue":
                mValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "addValue":
                mAdd = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mAttri = content as SoulAttrInfo;
        // The name is looked up from the type once per fill; RefreshAttri then writes the value
        // and add texts.
        mName.text = XBActorCommon.PropertyDefine.GetAttName(mAttri.type,false);
        RefreshAttri();
    }

    private void RefreshAttri()
    {
        mValue.text = mAttri.value.ToString();
        mAdd.text = mAttri.add;
    }

    #region UI
    public void OnClickAdd()
    {
        
    }

    public void OnClickAdd10()
    {
    }
    #endregion

    public override void OnAdd()
    {
        base.OnAdd();
    }

    public override void OnRemove()
    {
        base.OnRemove();
    }
}

public class SoulShapeAttrItem : ASUIItemBase
{
    UILabel mInfo;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Info":
                mInfo = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Content that is not a string yields null text.
        mInfo.text = content as string;
    }
}
