/*
 * Shows the details of one expedition partner. OnStart receives an ExpeditionPartnerBattleItem,
 * finds the matching partner in FellowManager's list, and fills the icon, level, colored name,
 * score, quality frame and background. Stars and attribute rows come from the battle item's own
 * expedition attributes when it has any. Otherwise they come from the partner's base star level
 * and FellowManager's attribute list. OnStart relies on OnPostWidgetAssemble having already bound
 * every widget and set the Grid prefab.
 */
using UnityEngine;
using System.Collections.Generic;

public class LongRaidFellowInfoUI : ASteinUIBase
{
    GameObject mClose;
    UILabel mName;
    UISprite mQualityBg;
    UILabel mLevel;
    UILabel mScore;
    UIIcon mIcon;
    UISprite mFrame;
    GameObject mStarContain;
    ContainerWidget mAttrGrid;

    public override void OnStart(object param = null)
    {
        ProtoExpedition.ExpeditionPartnerBattleItem fellowItem = param as ProtoExpedition.ExpeditionPartnerBattleItem;
        // Matches partnerId to the battle item's id and takes the first hit in mFellowList.
        ProtoPartner.PartnerBaseItem fellow = FellowManager.GetInst().mFellowList.Find((ProtoPartner.PartnerBaseItem o) => { return o.partnerId == fellowItem.id; });
        mIcon.IconID = fellow.iconId;
        // The level number is prefixed with the color string for that level and then placed into
        // the localized format string, so the color applies to the number.
        mLevel.text = string.Format(ManualLangCommon.GetString(73024), CommonTools.GetColorByFellowLevel(fellowItem.level) + fellowItem.level);
        // The name color likewise comes from a quality-based prefix placed before the partner
        // name.
        mName.text = CommonTools.GetColorByQuality(fellow.quality) + fellow.partnerName;
        mScore.text = ManualLangCommon.GetString(1001071) + fellowItem.battleScore.ToString();
        CommonTools.SetQuality(mFrame, fellow.quality);
        CommonTools.SetQualityBG(mQualityBg, fellow.quality);
        // Expedition attributes take priority; a null or empty list falls through to the partner's
        // base data in the else branch.
        if (fellowItem.expeditionAttribute != null && fellowItem.expeditionAttribute.Count > 0)
        {
            CommonTools.SetAnqiPrecisionGrid(mStarContain, fellowItem.upgradeLevel, 0);
            // Old rows are cleared before the expedition attribute rows are built.
            mAttrGrid.container.Clear(); 
            List<FellowAttrInfo> attrList = new List<FellowAttrInfo>();
            FellowAttrInfo tempInfo;
            for (int i = 0; i < fellowItem.expeditionAttribute.Count; i++)
            {
                tempInfo = new FellowAttrInfo();
                tempInfo.type = fellowItem.expeditionAttribute[i].attriType;
                tempInfo.value = fellowItem.expeditionAttribute[i].attriValue;
                // add is set to 0; LongRaidFellowAttrItem reads only type and value.
                tempInfo.add = 0;
                attrList.Add(tempInfo);
            }  
            mAttrGrid.SetContents(attrList.ToArray());
        }
        else
        {
            CommonTools.SetAnqiPrecisionGrid(mStarContain, fellow.starItem.starLevel, 0);
            mAttrGrid.SetContents(FellowManager.GetInst().GetFellowAttrInfo(fellow, true).ToArray());
        }
        // Reposition runs after either branch so the grid lays out whichever rows were just set.
        mAttrGrid.container.Reposition();
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.NORMAL;
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null)
    {
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "close_mask":
                {
                    mClose = widget.widgetGo;
                    // Any click on the close mask closes the panel through SelfClose.
                    UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) => { SelfClose(); };
                    return;
                }
            case "name":
                {
                    mName = widget.widgetGo.GetComponent<UILabel>();
                    return;
                }
            case "qualityBg":
                {
                    mQualityBg = widget.widgetGo.GetComponent<UISprite>();
                    return;
                }
            case "level":
                {
                    mLevel = widget.widgetGo.GetComponent<UILabel>();
                    return;
                }
            case "score":
                {
                    mScore = widget.widgetGo.GetComponent<UILabel>();
                    return;
                }
            case "icon":
                {
                    mIcon = widget.widgetGo.GetComponent<UIIcon>();
                    return;
                }
            case "frame":
                {
                    mFrame = widget.widgetGo.GetComponent<UISprite>();
                    return;
                }
            case "StarContain":
                {
                    mStarContain = widget.widgetGo;
                    return;
                }
            case "Grid":
                {
                    mAttrGrid = widget as ContainerWidget;
                    // The row template comes from the FellowAttrTemplate object carrying a
                    // LongRaidFellowAttrItem. That component becomes the grid's prefab, so each
                    // row SetContents creates is filled by its SetContentImpl.
                    LongRaidFellowAttrItem Item = SteinGeneralUtils.EnsureComponent<LongRaidFellowAttrItem>(Module.LoadGameObject("FellowAttrTemplate"));
                    mAttrGrid.SetPrefab(Item);
                    return;
                }
        }
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }
}
