/*
 * Reward cell for an ItemCell. OnPostWidgetAssemble collects the icon, frame, quality, count,
 * name, level, effect and fragment-flag widgets by object name and hooks the background click, and
 * SetContentImpl fills them. Clicking the background opens item tips for whatever GetData returns.
 * Every widget that SetContentImpl writes to must have been assembled, since none is null-checked.
 */
using UnityEngine;

public class FieldBossGoodsItem : ASUIItemBase
{
    private UIIcon goodsIcon;
    private UISprite goodsBorder;
    private UILabel count;
    private UILabel goodsName;
    private UISprite quality;
    private UILabel level;
    private UISprite mChip;
    private GameObject effect;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        #region  预制体赋值
        switch (widget.widgetGo.name)
        {
            case "Icon":
                goodsIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Background":
                goodsBorder = widget.widgetGo.GetComponent<UISprite>();
                UIEventListener.Get(widget.widgetGo).onClick = TipsBtnOnClick;
                break;
            case "Quality":
                quality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Count":
                count = (widget as SUILableWidget).lable;
                break;
            case "Name":
                goodsName = (widget as SUILableWidget).lable;
                // When SDKConnecterRoot.sIsSea is set, the name label is disabled, although
                // SetContentImpl still writes its text.
                if (SDKConnecterRoot.sIsSea)
                {
                    goodsName.enabled = false;
                }
                break;
            case "Level":
                level = (widget as SUILableWidget).lable;
                break;
            case "EFFECT":
                effect = widget.widgetGo;
                break;
            case "CHIP":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }

        #endregion
    }

    private void TipsBtnOnClick(GameObject go)
    {
        // GetData's result is cast with as, so data that is not an ItemCell reaches OpenTips as
        // null.
        TipsUtils.OpenTips(TipsSource.Instance, GetData() as ItemCell);
    }

    public override void SetContentImpl(System.Object content)
    {
        // Null content returns early and leaves the cell's previous display and active state
        // unchanged; any other content activates the object.
        if (content == null) return;

        gameObject.SetActive(true);
        ItemCell itemCell = content as ItemCell;

        goodsName.text = itemCell.data.name;
        CommonTools.SetQuality(quality, itemCell.data.qualityType);
        goodsIcon.IconID = itemCell.data.imageId;
        count.text = CommonTools.GetChineseAmount(itemCell.count);

        CommonTools.SetGoodsLevel(level, itemCell);
        CommonTools.SetGoodsEffect(effect, itemCell.data.effectId); 

        CommonTools.SetChipFlag(mChip, itemCell);//碎片 
    }
}
