/*
 * Displays one toddler training option in a list row. OnPostWidgetAssemble caches the labels, icon
 * and sprite as the framework hands over each named child widget, and SetContentImpl later fills
 * them from a ChildToddlerTrainItem. Clicking the "item" widget forwards the stored item's id to
 * the open baby main UI. SetContentImpl expects assembly to have already found every widget it
 * writes to.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoChild;
using static XBActorCommon;

public class BabyInfancyitem : ASUIItemBase {

    private UILabel count;
    private UILabel num;
    private UIIcon icon;
    private UILabel Pl;
    private UILabel PlNum;
    private UISprite Money;
    private GameObject shuxing;
    private GameObject ame;

    private ChildToddlerTrainItem item;

    /// <summary>
    /// This is called once per named child widget, and names without a case are ignored. If a
    /// widget in the prefab is renamed, its field stays null and SetContentImpl will throw on it.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name) {
            case "Name":
                this.count = widget.widgetGo.GetComponent<UILabel>();
                break;
        case "Moneynum":
                this.num = widget.widgetGo.GetComponent<UILabel>();
                break;
        case "PlNum":
                this.PlNum = widget.widgetGo.GetComponent<UILabel>();
                break;
        case "Money":
                this.Money = widget.widgetGo.GetComponent<UISprite>();
                break;
        case "shuxing":
                this.shuxing = widget.widgetGo;
                break;
            case "Icon":
                this.icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "item":
                // The handler reads the item field only when clicked, so it reports whichever item
                // SetContentImpl stored last. Nothing happens if the baby main UI is not open.
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o) {
                    BabyMainUI main = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_MAIN) as BabyMainUI;
                    if (main != null) {
                        main.OnInfancyClick(item.id);
                    }
                };
                break;


        }
    }
    public override void SetContentImpl(object content) {
        item = content as ChildToddlerTrainItem;
        this.count.text = item.name;
        this.InfancyExpend(this.shuxing.gameObject, "+", item.attributeItems);
        this.num.text = item.costToken.num.ToString();
        this.icon.IconID = item.iconId;
        PlNum.text = item.costFatigue.ToString();
        Money.spriteName = CommonTools.GetTokenTypeSmallIcon(item.costToken.type);
        
    }


    /// <summary>
    /// Attribute i is written to the child of s named i.ToString(), so s needs children "0", "1"
    /// and so on, at least as many as the list. Each line is the black-tagged attribute name, a
    /// space, then the value after a color tag. For example, an attribute of value 12 ends in "12".
    /// </summary>
    private void InfancyExpend(GameObject s, string w, List<ProtoCommon.AttriTypeValueItem> s1) {
        for (int i = 0; i < s1.Count; i++) {
            UILabel shuxing = (s.transform.Find(i.ToString())).GetComponent<UILabel>();
            shuxing.text = CommonTools.General_Black + PropertyDefine.GetAttName(s1[i].attriType) + " " + "[03E34F]" + s1[i].attriValue;
        }
    }
}
