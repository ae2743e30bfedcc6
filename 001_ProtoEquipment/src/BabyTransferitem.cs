/*
 * Shows one career choice in the baby UI. Widgets are cached by name during assembly, and
 * SetContentImpl fills the name, info text and icon from a ChildCareerDetailItem. Clicking the
 * "item" widget sends that item's id to the open baby main UI.
 */
using UnityEngine;
using ProtoChild;

public class BabyTransferitem : ASUIItemBase {

    private UILabel name;
    private UILabel Countn;
    private UILabel Lock;
    private UIIcon icon;
    private ChildCareerDetailItem item;

    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
        case "Name":
                name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Countn":
                Countn = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Lock":
                Lock = widget.widgetGo.GetComponent<UILabel>();
                break;
        case "Icon":
                this.icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "item":
                // The item is read only when clicked, so the id comes from the last content set.
                // Nothing happens when the main UI is closed.
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o) {
                    BabyMainUI main = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_MAIN) as BabyMainUI;
                    if (main != null) {
                        main.OnTransferClick(item.id);
                    }
                };
                break;
        }
    }
    public override void SetContentImpl(object content) {
        item = content as ChildCareerDetailItem;
        // The lock label is cleared on every fill, and this class never writes any other text to
        // it.
        Lock.text = string.Empty;
		name.text = item.name;
		Countn.text = item.info;
        icon.IconID= item.iconId;
    }
}
