/*
 * Turns an equipment item's base properties into display rows and renders them as "name: +value"
 * labels. The two static builders walk propertyDic, multiply each value by a precision rate,
 * format it with no decimals, and add "%" for properties shown as percentages.
 * PresicionCompareItem keeps both the current-rate and the new-rate value for a comparison row.
 * PresicionMaxLevelItem keeps only the current-rate value. The two item views read these rows and
 * write them into their labels.
 */
using System.Collections.Generic;
using UnityEngine;
using static XBActorCommon;
using Albenor.Commons.Network;
using ProtoCommon;
using ProtoEquipment;

public class PresicionCompareItem
{
    public string mName;
    public string mValue;
    public string mNextValue;

    /// <summary>
    /// Returns null for a null item and an empty list for an empty dictionary. For example, a value
    /// of 120 at rate 1.5 shows "180", and a new rate of 1.75 shows "210".
    /// </summary>
    public static List<PresicionCompareItem> GetAttrisForBase(EquipmentData equip, float newRate)
    {
        if (equip == null)
        {
            return null;
        }

        List<PresicionCompareItem> items = new List<PresicionCompareItem>();
        foreach (var item in equip.propertyDic)
        {
            PresicionCompareItem itemInfo = new PresicionCompareItem();
            itemInfo.mName = PropertyDefine.GetAttName(item.Key, false);
            if (CommonTools.IsAttrShowPercent(item.Key))
            {
                // "F0" rounds to a whole number before "%" is appended, so a value of 12 at rate
                // 1.25 shows "15%".
                itemInfo.mValue = (item.Value * equip.precisionRate).ToString("F0") + "%";
                itemInfo.mNextValue = (item.Value * newRate).ToString("F0") + "%";
            }
            else
            {
                itemInfo.mValue = ((item.Value * equip.precisionRate)).ToString("F0");
                itemInfo.mNextValue = ((item.Value * newRate)).ToString("F0");
            }
            items.Add(itemInfo);
        }
        return items;
    }
}

public class PresicionMaxLevelItem
{
    public string mName;
    public string mValue;

    /// <summary>
    /// Same scaling as the comparison builder, but only at the item's current precisionRate;
    /// newRate is not read.
    /// </summary>
    public static List<PresicionMaxLevelItem> GetAttrisForBase(EquipmentData equip, float newRate)
    {
        if (equip == null)
        {
            return null;
        }

        List<PresicionMaxLevelItem> items = new List<PresicionMaxLevelItem>();
        foreach (var item in equip.propertyDic)
        {
            PresicionMaxLevelItem itemInfo = new PresicionMaxLevelItem();
            itemInfo.mName = PropertyDefine.GetAttName(item.Key, false);
            if (CommonTools.IsAttrShowPercent(item.Key))
            {
                itemInfo.mValue = ((item.Value * equip.precisionRate)).ToString("F0") + "%";
            }
            else
            {
                itemInfo.mValue = ((item.Value * equip.precisionRate)).ToString("F0");
            }
            items.Add(itemInfo);
        }
        return items;
    }
}

public class PrecisionPropertyItem : ASUIItemBase
{
    UILabel curValue;
    UILabel nextValue;

    PresicionCompareItem mPresicionItem;

    /// <summary>
    /// Only label widgets are considered, and only those named "cur" and "next" are kept.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        SteinUIWidgetType type = widget.data.type;
        if (type != SteinUIWidgetType.Lable)
        {
            return;
        }

        SUILableWidget lWidget = widget as SUILableWidget;

        switch (widget.widgetGo.name)
        {
            case "cur":
                curValue = lWidget.lable;
                break;
            case "next":
                nextValue = lWidget.lable;
                break;
        }
    }

    /// <summary>
    /// Null content leaves the labels unchanged. Otherwise, the same name is written to both labels
    /// with the current value and the next value.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        mPresicionItem = content as PresicionCompareItem;
        curValue.text = string.Format("{0}: +{1}", mPresicionItem.mName, mPresicionItem.mValue);
        nextValue.text = string.Format("{0}: +{1}", mPresicionItem.mName, mPresicionItem.mNextValue);
    }
}

public class PrecisionMaxPropertyItem : ASUIItemBase
{
    UILabel curValue;
    PresicionMaxLevelItem mPresicionItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        SteinUIWidgetType type = widget.data.type;
        if (type != SteinUIWidgetType.Lable)
        {
            return;
        }

        SUILableWidget lWidget = widget as SUILableWidget;

        switch (widget.widgetGo.name)
        {
            case "cur":
                curValue = lWidget.lable;
                break;
        }
    }

    /// <summary>
    /// Writes only the current value, in the same "name: +value" format as the comparison row.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        mPresicionItem = content as PresicionMaxLevelItem;
        curValue.text = string.Format("{0}: +{1}", mPresicionItem.mName, mPresicionItem.mValue);
    }
}
