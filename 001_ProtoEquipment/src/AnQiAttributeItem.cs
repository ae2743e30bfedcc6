/*
 * Fills one attribute row from an AttriData entry: the attribute name, its current value, and for
 * non-basic entries a positive change written with a leading plus.
 */
using ProtoCommon;
using static XBActorCommon;

public class AnQiAttributeItem : ASUIItemBase
{

    //属性名称
    private UILabel mAttriName;

    //最终属性值
    private UILabel mAttriValue;

    //属性变动的值
    private UILabel mAttriChangValue;

    //属性变化标识图片
    private UISprite mArrowSprite;

    //依赖的数据结构
    private AttriData mValueItem;

    #region 重载
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "AttrNameLabel":
                mAttriName = (widget as SUILableWidget).lable;
                break;
            case "AttrValueLabel":
                mAttriValue = (widget as SUILableWidget).lable;
                break;
            case "AttrValueChangeValueLabel":
                mAttriChangValue = (widget as SUILableWidget).lable;
                break;
            case "ArrowSprite":
                mArrowSprite = (widget as SUISpriteWidget).sprite;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // A null content returns early and leaves the row showing whatever it held before.
        if (content == null) { return; };
        // The cast gives null for other types, and the next line would then fail, so callers must
        // pass AttriData.
        mValueItem = content as AttriData;

        mAttriName.text = PropertyDefine.GetAttName(mValueItem.AttrType);
        // Basic entries show only the current value and clear the change label.
        if (mValueItem.BasicTag)
        {
            mAttriValue.text = mValueItem.curValue.ToString();
            mAttriChangValue.text = "";
        }
        else
        {
            mAttriValue.text = mValueItem.curValue.ToString();
            // Only positive changes are shown: a change of 15 gives "+15", while zero or a
            // negative value leaves the label blank.
            if (mValueItem.changeValue > 0)
                mAttriChangValue.text = "+" + mValueItem.changeValue.ToString();
            else
                mAttriChangValue.text = "";
        }
    }

    #endregion
}
