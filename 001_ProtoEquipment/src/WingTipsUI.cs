using UnityEngine;
using System.Collections.Generic;
using ProtoMount;
using ProtoCommon;

/// <summary>
/// Tooltip for a wing item. OnStart fills the header from the MountShapeItem passed in:
/// quality-coloured name, slot type, icon, quality frame and background, and battle score. It then
/// builds a table of two sections, summed base attributes and the intro text. GetPropertys
/// assembles the sections, and GetAttrisForBase sums the attributes by type.
/// </summary>
public class WingTipsUI : ASteinUIBase
{
    UILabel outfitName;
    UILabel outfitLevelLimit;
    UILabel outfitType;
    UILabel outfitFightPower;
    UISprite frame;
    UISprite qualityBg;
    UIIcon icon;
    ContainerWidget propertyContainer;

    MountShapeItem mWing;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "outfit_name":
                outfitName = (widget as SUILableWidget).lable;
                break;
            case "outfit_level_limit":
                outfitLevelLimit = (widget as SUILableWidget).lable;
                break;
            case "outfit_type":
                outfitType = (widget as SUILableWidget).lable;
                break;

            case "fight_power_text":
                outfitFightPower = (widget as SUILableWidget).lable;
                break;
            case "outfit_frame":
                frame = (widget as SUISpriteWidget).sprite;
                break;
            case "qualityBg":
                qualityBg = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "outfit_icon":
                icon = (widget as SUISpriteWidget).sprite.GetComponent<UIIcon>();
                break;
            case "property_container2":
                propertyContainer = widget as ContainerWidget;
                break;
        }
    }
    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.MIDDLETOGGET; }
    }
    public override string DefaultLayer
    {
        get { return "Tip"; }
    }
    public override string Displayer
    {
        get { return "Main"; }
    }
    public override void OnStart(object param)
    {
        // The param must be a MountShapeItem; any other type gives null and the next line
        // dereferences it.
        mWing = param as MountShapeItem;

        // The quality colour code is prepended to the name text.
        outfitName.text = CommonTools.GetColorByQuality(mWing.quality) + mWing.name;
        outfitType.text = CommonTools.GetPosName(11);

        icon.IconID = mWing.iconId;
        CommonTools.SetQuality(frame, mWing.quality);
        CommonTools.SetQualityBG(qualityBg, mWing.quality);

        outfitFightPower.text = mWing.battleScore.ToString();

        // The property row prefab gets this module's id before being set on the container.
        PropertyItem proItem = SteinGeneralUtils.EnsureComponent<PropertyItem>(base.Module.LoadGameObject("PROPERTY_ITEM"));
        proItem._moduleId = _module.ModuleID;

        propertyContainer.SetPrefab(proItem);
        List<TipProperty> Propertys = GetPropertys();
        // Old rows are cleared first so reopening the tip does not keep earlier content.
        propertyContainer.container.Clear();
        // GetPropertys always returns two sections, so this branch runs whenever a wing is shown.
        if (Propertys != null && Propertys.Count > 0)
        {
            propertyContainer.SetContents(Propertys.ToArray());
            propertyContainer.container.Reposition();
            // The UITable is enabled and repositioned at once, and again on its next update, so
            // rows of different heights stack correctly.
            var t = propertyContainer.widgetGo.GetComponent<UITable>();
            t.enabled = true;
            t.Reposition();
            t.repositionNow = true;
        }
    }
    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param)
    {
    }

    public void CloseBtnOnClick()
    {
        this.SelfClose();
    }

    /// <summary>
    /// Builds two sections: a titled base-attribute block with no description, then a titled intro
    /// block that carries the wing's intro text and no attribute list.
    /// </summary>
    public List<TipProperty> GetPropertys()
    {
        List<TipProperty> propertyList = new List<TipProperty>();
        TipProperty property;

        property = new TipProperty();
        property.mTitle = ManualLangCommon.GetString(200007, false);
        property.mDesc = string.Empty;
        property.mAttris = GetAttrisForBase();

        propertyList.Add(property);

        property = new TipProperty();
        property.mTitle = ManualLangCommon.GetString(63025, false);
        property.mDesc = mWing.intro;
        property.mAttris = null;

        propertyList.Add(property);

        return propertyList;
    }
    /// <summary>
    /// Sums the values of entries that share an attribute type. Entries (5, 10), (5, 20) and (7, 3)
    /// become 5 → 30 and 7 → 3, giving two rows.
    /// </summary>
    public List<TipAttri> GetAttrisForBase()
    {
        Dictionary<int, int> attribute = new Dictionary<int, int>(new Albenor.IntEqualityComparer());

        for (int i = 0; i < mWing.attributeItems.Count; i++)
        {
            AttriTypeValueItem item = mWing.attributeItems[i];
            int type = item.attriType;
            int value = item.attriValue;

            if (attribute.ContainsKey(type))
            {
                attribute[type] += value;
            }
            else
            {
                attribute.Add(type, value);
            }
        }

        List<TipAttri> resList = new List<TipAttri>();

        foreach (KeyValuePair<int, int> temp in attribute)
        {
            TipAttri tip = new TipAttri();
            // Name and value both get the CommonTools.General prefix. Each row has an empty add
            // text and an icon of -1.
            tip.mName = CommonTools.General + XBActorCommon.PropertyDefine.GetAttName(temp.Key, false);
            tip.mValue = CommonTools.General + temp.Value.ToString();
            tip.mAdd = string.Empty;
            tip.mIcon = -1;

            resList.Add(tip);
        }

        return resList;
    }

}
