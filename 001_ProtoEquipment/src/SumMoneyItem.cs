/*
 * Shows one currency amount with its small token icon, adding the currency name for one type.
 */
using LormeZa;
using ProtoCommon;
public class SumMoneyItem : ASUIItemBase
{
    private UnityEngine.GameObject bgObj;
    private UISprite icon;
    private UILabel numLbl;
    #region MonoBehaviour Life Circle
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Only widgets whose data type is SUILableWidget are matched by name; a widget of any
        // other type leaves the fields unset, whatever its name.
        SteinUIWidgetType type = widget.data.type;

        switch (type)
        {
                case SteinUIWidgetType.SUILableWidget:
                {
                    switch (widget.widgetGo.name)
                    {
                        case "bg":
                            this.bgObj = widget.widgetGo;
                            break;

                        case "icon":
                            this.icon = widget.widgetGo.GetComponent<UISprite>();
                            break;

                        case "num":
                            this.numLbl = widget.widgetGo.GetComponent<UILabel>();
                            break;
                    }
                    break;
                }
        }
    }
    #endregion

    #region DataBind&Refresh
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            UnityEngine.Debug.Log("item data is null");
            return;
        }

        TokenTypeValueItem item = content as TokenTypeValueItem;

        CommonTools.SetTokenTypeSmallIcon(this.icon, item.type);
        // MoneyType_BindBeauty shows name, two spaces and amount; every other type shows the
        // number alone, so 500 gives "500".
        if (item.type == (int)ProtoCommon.MoneyTypeEnum.MoneyType_BindBeauty)
        {
            this.numLbl.text = CommonTools.GetTokenTypeName(item.type) + "  " + item.num;
        }
        else
        {
            this.numLbl.text = item.num.ToString();
        }
    }
    #endregion
}
