/*
 * Shows the outcome of a repeated strengthen run: a title with the total tries, a line with the
 * successes, a line for the failures and a row per consumed item; the confirm button closes it.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoEquipment;

public class OutfitProcessFiveResp : ASteinUIBase
{
    private UILabel title;
    private UILabel des;
    private UILabel des2;
    private UIGrid consumeTbl;
    private GameObject consumeItem;
    private GameObject confirmObj;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "consumeTbl":
                this.consumeTbl = widget.widgetGo.GetComponent<UIGrid>();
                break;
            case "FiveStrConsumeItem":
                this.consumeItem = widget.widgetGo;
                break;
            case "des":
                this.des = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "des2":
                this.des2 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "confirmBtn":
                this.confirmObj = widget.widgetGo;
                break;
            case "title":
                this.title = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public void ConfirmBtnOnClick()
    {
        this.SelfClose();
    }

    public override void OnStart(object param = null)
    {
        // The parameter must be a C0544 strengthen detail message, since the counts and consumed
        // items are read from it without a null check.
        ProtoEquipment.C0544_EquipmentStrengthenDetailNotifyMessage response = param as ProtoEquipment.C0544_EquipmentStrengthenDetailNotifyMessage;

        this.title.text = string.Format(ManualLangCommon.GetString(13700), response.totalTimes);
        this.des.text = string.Format(ManualLangCommon.GetString(13701), response.successTimes);

        // Failures are total minus successes: 10 tries with 7 successes gives 3, while 0 picks a
        // separate text with no number.
        int notsuccTime = response.totalTimes - response.successTimes;
        this.des2.text = notsuccTime == 0?ManualLangCommon.GetString(13705):string.Format(ManualLangCommon.GetString(13704), notsuccTime);


        // Old rows are removed before rebuilding, and a null item list leaves the table empty.
        // Each row is a copy of the consumeItem template named by its index, filled with icon,
        // quality frame and count.
        this.consumeTbl.DestroyChildren();
        List<ItemCell> items = CommonTools.GetItemCell(response.items, true);
        for (int i = 0; items != null && i < items.Count; i++)
        {
            GameObject item = this.consumeTbl.AddItemToTable(this.consumeItem, i.ToString(), false);
            item.transform.Find("icon").GetComponent<UIIcon>().IconID = items[i].data.imageId;
            CommonTools.SetQuality(item.transform.Find("quality").GetComponent<UISprite>(), items[i].data.qualityType);
            item.transform.Find("Label").GetComponent<UILabel>().text = items[i].count.ToString();
        }
		consumeTbl.Reposition();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Rows are laid out again once opening finishes, in addition to the call in OnStart.
        this.consumeTbl.Reposition();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStop(object param = null)
    {
    }
}
