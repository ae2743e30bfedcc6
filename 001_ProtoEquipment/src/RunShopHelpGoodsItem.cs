/*
 * Shows one ItemCell as a goods entry with a quality frame, icon, chip flag and a quality-coloured
 * name and count, and opens that item's tips on request.
 */
using LormeZa;
using UnityEngine;

public class RunShopHelpGoodsItem : ASUIItemBase
{
    private UIIcon icon;
    private UISprite qualityFram;
    private UISprite chip;
    private UILabel des;

    #region MonoBehaviour Life Circle
    /// <summary>
    /// Caches child widgets by GameObject name; unlisted names are ignored.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "frame":
                this.qualityFram = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "icon":
                this.icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "num":
                this.des = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Chip":
                this.chip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }
    #endregion

    #region DataBind&Refresh
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }

        ItemCell ic = content as ItemCell;
        CommonTools.SetQuality(qualityFram, ic.data.qualityType);
        icon.IconID = ic.data.imageId;

        // An index of -1 prints the count without the X: name "Ore" and count 5 give "Ore  5" here
        // against "Ore  X5" otherwise, each after the quality colour prefix.
        if (ic.index == -1)
        {
            des.text = string.Format("{0}{1}  {2}", CommonTools.GetColorByQuality(ic.data.qualityType), ic.data.name, ic.count);
        }
        else
        {
            des.text = string.Format("{0}{1}  X{2}", CommonTools.GetColorByQuality(ic.data.qualityType), ic.data.name, ic.count);
        }

        CommonTools.SetChipFlag(chip, ic);
    }
    #endregion

    #region UIEvent Handler
    public void OnShowTips()
    {
        // Opens tips for the currently bound ItemCell.
        TipsUtils.OpenTips(TipsSource.Instance, this.GetData() as ItemCell);
    }

   

    #endregion
}
