/*
 * One candidate equipment in the god-casting selection list. It shows the item's icon, its quality
 * frame and effect, its name colored by quality, and its strengthen level. Tapping its quality
 * frame raises item event 0, which the selection window handles.
 */
using UnityEngine;
using ProtoCommon;

public class OutFitGodStrengthSelectItem : ASUIItemBase
{
    
    private GameObject mEffect;
    private UIIcon mIcon;

    private UILabel mStrength;
    private UISprite mQuality;
    private UILabel mName;


    public ItemCell pCell;
    public override void OnPostWidgetAssemble ( WidgetBase widget )
    {
        base.OnPostWidgetAssemble(widget);

        switch(widget.widgetGo.name)
        {
            case "Focus":
                break;
            case "effect":
                mEffect = widget.widgetGo;
                break;
            case "icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "strength":
                mStrength = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl ( object content )
    {
        if (content == null)
            return;
        pCell = content as ItemCell;
        mIcon.IconID = pCell.data.imageId;
        CommonTools.SetQuality(mQuality, pCell.data.qualityType);
        CommonTools.SetGoodsEffect(mEffect, pCell.data.qualityType);
        // Content is read as an ItemCell whose data is EquipmentData; strengthen level 7 gives a
        // green +7, and level 0 leaves the label empty.
        if ((pCell.data as EquipmentData).curStrengthLevel > 0)
            mStrength.text = "[00ff00]+" + (pCell.data as EquipmentData).curStrengthLevel;
        else
            mStrength.text = string.Empty;

        mName.text = CommonTools.GetColorByQuality(pCell.data.qualityType) + pCell.data.name;

        // The quality toggle is reset to unchecked on each set, and its click handler is replaced
        // rather than added to.
        mQuality.GetComponent<UIToggle>().Set(false);
        UIEventListener.Get(mQuality.gameObject).onClick = (o) =>
        {
            InvokeItemEvent(0);
        };

    }



}
