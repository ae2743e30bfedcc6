/*
 * Form panel for sending a union red envelope. OnPostWidgetAssemble binds the Money, UnionNum and
 * Notice labels and the InputCount and InputDesc inputs by GameObject name, and OnClickClose
 * closes the panel.
 */
using Albenor.Commons.Network;
using UnityEngine;
using ProtoMarket;

public class UnionRedEnvelopeSendUI : ASteinUIBase
{
    UILabel mMoneyLabel;
    UIInput mInputCount;
    UILabel mUnionNumLabel;
    UIInput mInputDesc;
    UILabel mNoticeLabel;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Money":
                mMoneyLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "InputCount":
                // Both inputs take the text input of an SUIInputWidget, so these widgets must be
                // of that type or the member access throws.
                mInputCount = (widget as SUIInputWidget).textInput;
                break;
            case "UnionNum":
                mUnionNumLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "InputDesc":
                mInputDesc = (widget as SUIInputWidget).textInput;
                break;
            case "Notice":
                mNoticeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    /// <summary>
    /// Opens on the "main" layer, shown by the "Main" displayer.
    /// </summary>
    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override void OnStart(object param = null)
    {
    }

    public override void OnStop(object param = null)
    {
    }

    public override void OnOpenBegin()
    {
    }
	
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public void OnClickSend()
    {

    }

    public void OnClickClose()
    {
        // Closes only this panel.
        SelfClose();
    }
}
