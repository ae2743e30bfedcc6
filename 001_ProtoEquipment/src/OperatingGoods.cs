/*
 * Displays one ItemCell as a goods slot. Widgets are bound by name, and SetContentImpl fills the
 * icon, count, quality-colored name, bind mark, quality frame, level, effect and chip flag from
 * the cell. OnClickGoods opens the tips for the stored cell.
 */
using ProtoCommon;
using Albenor.Commons.Network;
using UnityEngine;
using System.Collections.Generic;

public class OperatingGoods : ASUIItemBase
{
    UILabel numLabel;
    UISprite qualityFrame;
    UIIcon icon;
    UISprite bind;
    public UIButton mClick;
    UILabel levelLabel;
    UILabel nameLabel;
    GameObject mEffect;
    UISprite mChip;

    ItemCell mCell;
    static Dictionary<string, int> mValTypes;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            // Each cast expects the named widget to be that SUI widget type; otherwise the as cast
            // gives null and the member access throws.
            case "QUALITY": qualityFrame = (widget as SUISpriteWidget).sprite; break;
            case "ICON": icon = widget.widgetGo.GetComponent<UIIcon>(); break;
            case "BIND": bind = (widget as SUISpriteWidget).sprite; break;
            case "COUNT": numLabel = (widget as SUILableWidget).lable; break;
            case "LEVEL": levelLabel = (widget as SUILableWidget).lable; break;
            case "Name": nameLabel = (widget as SUILableWidget).lable; break;
            case "CLICK": mClick = (widget as SUIButtonWidget).button; break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }
   
    public override void SetContentImpl(object content)
    {
        // Content must be an ItemCell with data; it is kept for OnClickGoods.
        mCell = content as ItemCell;
        // Switching the object off and on again makes Unity run OnDisable and OnEnable on it and
        // its active children, even when it was already active.
        this.gameObject.SetActive(false);
        this.gameObject.SetActive(true);
        NGUITools.SetActive(icon.gameObject, true);
        icon.IconID = mCell.data.imageId;

        NGUITools.SetActive(numLabel.gameObject, true);
        numLabel.text = CommonTools.GetChineseAmount(mCell.count);

        // The Name widget is optional, but the other widgets are used without a check, so the
        // prefab must contain them.
        if (nameLabel != null)
        { 
            nameLabel.text = CommonTools.GetColorByQuality(mCell.data.qualityType) + mCell.data.name;
        }
        // The bind mark shows only for bindType 1; every other value hides it.
        NGUITools.SetActive(bind.gameObject, mCell.data.bindType == 1);

        NGUITools.SetActive(qualityFrame.gameObject, true);
        CommonTools.SetQuality(qualityFrame, mCell.data.qualityType);
        ///*******等级
        CommonTools.SetGoodsLevel(levelLabel, mCell);

        ///***************道具特效
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);

        CommonTools.SetChipFlag(mChip, mCell);
    }

    public void OnClickGoods()
    {
        // Needs SetContent to have run first, since it passes the stored cell.
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}
