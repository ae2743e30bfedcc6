/*
 * Shows one attribute row of an outfit upgrade list as a UI item, filling its labels from an
 * OutfitUpgradeData entry and letting the player toggle that row's selection. OnPostWidgetAssemble
 * runs first and caches the labels and objects by the child GameObject's name. SetContentImpl then
 * reads those cached references, so every one except star must have been found. LockOnClick flips
 * the selection frame and reports the row's itemIndex to the OutfitProcess module through
 * SteinModuleManager.
 */
using System.Collections.Generic;
using ProtoCommon;
using ProtoEquipment;
using ProtoGoods;
using UnityEngine;
using static XBActorCommon;

public class OutFitUpgradeItem : ASUIItemBase
{
    //工艺等级.
    UILabel starLbl;
    //属性类型
    UILabel attrTypeLbl;
    //加成值.
    UILabel addAttackLbl;
    //当前数值.
    UILabel curAttackLbl;
    //选择框
    GameObject selectObj;
    //箭头.
    GameObject arrowObj;
    GameObject star;
    static Dictionary<string, int> baq;
    public OutFitUpgradeItem()
        : base()
    { }

    /// <summary>
    /// Called once per assembled child widget. A reference is only cached when the child's
    /// GameObject name matches one of these strings exactly, and other names are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "starLbl":
                starLbl = (widget as SUILableWidget).lable;
                break;
            case "attrTypeLbl":
                attrTypeLbl = (widget as SUILableWidget).lable;
                break;
            case "addAttackLabel":
                addAttackLbl = (widget as SUILableWidget).lable;
                break;
            case "curAttackLbl":
                curAttackLbl = (widget as SUILableWidget).lable;
                break;
            case "arrowUp":
                arrowObj = widget.widgetGo;
                break;
            case "upgrade_type_select_sprite":
                selectObj = widget.widgetGo;
                break;
            case "star":
                star = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }

        var contentData = content as OutfitUpgradeData;
        // Empty entries blank every label and hide the arrow, the star and the selection frame's
        // parent. A reused item then shows nothing left over from its previous content.
        if (contentData.isEmpty)
        {
            attrTypeLbl.text = string.Empty;
            curAttackLbl.text = string.Empty;
            addAttackLbl.text = string.Empty;
            starLbl.text = string.Empty;
            selectObj.transform.parent.gameObject.SetActive(false);
            arrowObj.SetActive(false);
            if (star != null)
            {
                star.SetActive(false);
            }
            return;
        }
        arrowObj.SetActive(true);
        if (star != null)
        {
            star.SetActive(true);
        }
        // Each text starts with contentData.color. For example, color "[ff0000]" and curValue 120
        // give "[ff0000]120".
        attrTypeLbl.text = string.Format("{0}{1}", contentData.color, PropertyDefine.GetAttName(contentData.attrType, false));
        curAttackLbl.text = string.Format("{0}{1}", contentData.color, contentData.curValue);
        // Shows the possible gain as a range. For example, minValue 5 and maxValue 12 give
        // "(5-12)".
        addAttackLbl.text = string.Format("{0}({1}-{2})", contentData.color, contentData.minValue, contentData.maxValue);
        starLbl.text = string.Format("{0}{1}", contentData.color, contentData.curStar) + ManualLangCommon.GetString(253, false);
        // Reactivates the parent that the empty branch may have hidden. The frame itself then
        // follows isSelect.
        selectObj.transform.parent.gameObject.SetActive(true);
        selectObj.SetActive(contentData.isSelect);
    }

    /// <summary>
    /// Turning a selection off is always allowed. Turning one on needs the owning
    /// OutfitProcessModule's CanSelect; otherwise a localized alert shows for 3 seconds and the
    /// module is not notified.
    /// </summary>
    public void LockOnClick()
    {
        if (selectObj.activeInHierarchy == true)
        {
            selectObj.SetActive(false);
        }
        else
        {
            if (!(this.OwnerModule as OutfitProcessModule).CanSelect)
            {
                AlertHelper.Text(ManualLangCommon.GetString(391, false), 3.0f);
                return;
            }
            else
            {
                selectObj.SetActive(true);
            }
        }
        // Runs after either toggle direction. Only the row's itemIndex is passed, not whether the
        // row became selected or deselected.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.Polish_Index_Select, (_itemData as OutfitUpgradeData).itemIndex);
    }
}
