/*
 * Shows one child attribute row. The cached widgets receive the attribute's value, any positive
 * change, its name and its talent progress from a ChildAttributeDataItem. Clicking the "Open"
 * widget asks the open baby main UI to handle it through OnPropertyContentClick, passing id.
 */
using UnityEngine;
using ProtoChild;
using static XBActorCommon;

public class BabyPropertyitem : ASUIItemBase {

    private UILabel Num;
    private UILabel NumUp;
    private GameObject Upspite;
    private UILabel Name;
    private UILabel NameType1;
    private UIProgressBar BaroHood;
    private UILabel vlvan;

    private ChildAttributeDataItem item;

    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
            case "Num":
                this.Num = widget.widgetGo.GetComponent<UILabel>();
                break;
        case "pro":
                this.NameType1 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "NumUp":
                this.NumUp = widget.widgetGo.GetComponent<UILabel>();
                break;
        case "Name":
                this.Name = widget.widgetGo.GetComponent<UILabel>();
                break;
        case "Vlvan":
                this.vlvan = widget.widgetGo.GetComponent<UILabel>();
                break;
        case "BaroHood":
                this.BaroHood = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
        case "UP":
                this.Upspite = widget.widgetGo;
                break;
            case "Open":
                // The main UI is looked up only when clicked, so nothing happens if it has been
                // closed.
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o) {
                    BabyMainUI main = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_MAIN) as BabyMainUI;
                    if (main != null) {
                        main.OnPropertyContentClick(id);
                    }
                };
                break;

        }
    }
    public override void SetContentImpl(object content) {
        item = content as ChildAttributeDataItem;
        this.Num.text = item.value.ToString();
        // Only a strictly positive change shows the up marker and its number. A zero or negative
        // change hides the marker and blanks the text, so a value from a previous item cannot
        // linger.
        if (item.changedValue > 0) {
            this.Upspite.SetActive(true);
            this.NumUp.text = item.changedValue.ToString();
        }
        else {
            this.Upspite.SetActive(false);
            this.NumUp.text = string.Empty;
        }

        // The Name label is the attribute name followed by a localized suffix string. The "pro"
        // label shows the bare name.
        this.Name.text = PropertyDefine.GetAttName(item.type) + ManualLangCommon.GetString(55046, false);
        this.NameType1.text = PropertyDefine.GetAttName(item.type);
        // Both operands are cast to float so the bar gets a fraction: talent 30 of talentMax 120
        // gives 0.25. With a talentMax of 0, float division yields infinity or NaN rather than
        // throwing.
        this.BaroHood.value = (float)item.talent / (float)item.talentMax;
        // The label shows the raw pair, for example "30/120".
        vlvan.text= item.talent+"/"+item.talentMax;
    }
}
