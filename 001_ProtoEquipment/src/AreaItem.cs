/*
 * One server area in an area list. It binds two name labels and a toggle, shows the area's name in
 * both labels, switches the toggle on when this area is the current one, and passes the name to
 * ServerInfoHelper when the area is selected.
 */
using System;
using UnityEngine;
using Telvorio.Protocols.Outgoing;


public class AreaItem : ASUIItemBase
{
    private LableWidget mSelectName;
    private LableWidget mUnSelectName;
    private UIToggle mBg;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        // Label widgets are matched by name; if several Widget-type widgets are assembled, mBg
        // ends up as the last one.
        switch (widget.Type)
        {
            case SteinUIWidgetType.Label:
                switch (widget.widgetGo.name)
                {
                    case "SelectName":
                        mSelectName = widget as LableWidget;
                        break;
                    case "UnSelectName":
                        mUnSelectName = widget as LableWidget;
                        break;
                }
                break;
            case SteinUIWidgetType.Widget:
                mBg = widget.widgetGo.GetComponent<UIToggle>();
                break;
        }
    }

    private MGServerArea AreaData { get { return _itemData as MGServerArea; } }

    public override void SetContentImpl(object content)
    {
        mSelectName.Text = AreaData.name;
        mUnSelectName.Text = AreaData.name;

        // A reference comparison; the toggle is only ever set to true here and is never cleared.
        if (AreaData == ServerInfoHelper.GetInstance().CurArea)
        {
            mBg.value = true;
        }
    }

    public void OnSelectArea()
    {
        ServerInfoHelper.GetInstance().SelectArea(AreaData.name);
    }
}
