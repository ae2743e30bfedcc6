/*
 * Displays one reward item cell, with a quality frame, an icon and a count label filled from an
 * ItemCell. Clicking the cell opens item tips, opens the role bag, or does nothing, depending on
 * the cell's index.
 */
using UnityEngine;

using Albenor.Commons.Network;
using System.Text;

public class DailyQuestItem : ASUIItemBase
{
    private UISprite frame;
    private UIIcon icon;
    private UILabel num;
    private UILabel goodsName;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type)
        {
         
            case SteinUIWidgetType.Sprite:
                SUISpriteWidget spt = widget as SUISpriteWidget;
                switch (widget.widgetGo.name)
                {
                    case "quality_frame":
                        frame = spt.sprite ;
                        // The click handler is attached to the whole item, not the frame, once the
                        // quality_frame sprite is found.
                        UIEventListener.Get(this.gameObject).onClick = OnShowTips;
                        break;
                    case "icon":
                        icon = (spt.sprite).GetComponent<UIIcon>();
                        break;
                }
                break;
            case SteinUIWidgetType.Label:
                SUILableWidget lbl = widget as SUILableWidget;
                switch (widget.widgetGo.name)
                {
                    case "num_label":
                        num = lbl.lable;
                        break;

               }
                break;
        }
    }
    public override void SetContentImpl(object content)
    {
        // Null content returns early, leaving the previous frame, icon and count on screen.
        if (content == null)
        {
            return;
        }
        ItemCell itemCell = content as ItemCell;
        CommonTools.SetQuality(frame, itemCell.data.qualityType);
        icon.IconID = itemCell.data.imageId;
        // 最后是数量是1就不要显示了
        if (itemCell.count > 1)
        {
            // Counts of 10000 or more are scaled down: 25000 passes 2.5 to localized format 24011.
            // Counts 2 to 9999 show as plain numbers, and 1 or less shows nothing.
            if (itemCell.count >= 10000)
            {
                num.text = string.Format(ManualLangCommon.GetString(24011), itemCell.count / 10000.0f);
            }
            else
            {
                num.text = itemCell.count.ToString();
            }

        }
        else
            num.text = string.Empty;
    }

    public void OnShowTips(GameObject go)
    {

        // Index -1 opens nothing; -1000 opens the role bag module UI with argument 5; any other
        // index opens the tips for this cell's data.
        if ((this.GetData() as ItemCell).index == -1)
        {
            return;
        }
        else if ((this.GetData() as ItemCell).index == -1000)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleBag.MODULE_ID, 5, null);
        }
        else
        {
            TipsUtils.OpenTips(TipsSource.Instance, this.GetData() as ItemCell);
        }
    }
}
