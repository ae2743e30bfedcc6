/*
 * Code-redemption panel of the award window. It binds its labels, button and input by child name,
 * but only for widgets typed AuxLabel. One hint label is shown only when the panel message has no
 * url. Pressing the button sends the typed code as a reward request with function id 4, or shows a
 * warning when no usable code was entered.
 */
using Albenor.Commons.Network;
using UnityEngine;
using ProtoReward;

public class ExchangUI : ASteinUIBase
{

    UILabel name;
    UILabel Des;
    UILabel StateDes;
    UIButton AwardButton;
    UISprite Sprite;
    UILabel TI;
    UILabel TI1;
    UILabel TI2;
    GameObject  Code;
    UILabel CodeInput;


    private C1015_RewardCodePanelRespMessage msg;

    public override string DefaultLayer
    {
        get
        {
            return XBModuleDefine.LAYER_MAIN;
        }
    }

    public override string Displayer
    {
        get { return XBModuleDefine.DISPLAYER_MAIN; }
    }
    public override void OnStart(object param = null)
    {
        // as leaves msg null for any param that is not a C1015_RewardCodePanelRespMessage.
        msg = param as C1015_RewardCodePanelRespMessage;
        UpdatePanel();
    }


    public override void OnStop(object param = null)
    {

    }

    public override int[] BackBgUI { get { return new int[] { 44, XBModuleDefine.DefineAward.UI_Award }; } }
    public override void OnOpenBegin()
    {

    }

    public void UpdatePanel()
    {
        // The hint is visible for a null or empty url and hidden otherwise.
        TI.gameObject.SetActive(string.IsNullOrEmpty(msg.url));
    }

    public override void OnOpenComplete()
    {
        
        base.OnOpenComplete();
    }

    void OnClickAward(GameObject  obj)
    {


        // An empty field, or text equal to one fixed localized string, is rejected with an alert
        // shown for 3 seconds.
        if (CodeInput.text != string.Empty && CodeInput.text != ManualLangCommon.GetString(44717))
        {
            AwardDataManager.GetInstance().Award(4, CodeInput.text);
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(44716), 3f);
        }
    }


    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        SteinUIWidgetType type = widget.data.type;
        // Only AuxLabel widgets are bound; children of any other widget type are skipped, whatever
        // their name.
        switch (type)
        {
            case SteinUIWidgetType.AuxLabel:

                switch (widget.widgetGo.name)
                {
                    case "Name":
                        name = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Des":
                        Des = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "AwardButton":
                        AwardButton = widget.widgetGo.GetComponent<UIButton>();
                        // Assigning onClick replaces any handler already set on that object, so it
                        // fires only OnClickAward.
                        UIEventListener.Get(AwardButton.gameObject).onClick = OnClickAward;
                        break;
                    case "StateDes":
                        StateDes = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Sprite":
                        Sprite = widget.widgetGo.GetComponent<UISprite>();
                        break;

                    case "TI":
                        TI = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "TI 1":
                        TI1 = widget.widgetGo.GetComponent<UILabel>();
                        break;

                    case "TI 2":
                        TI2 = widget.widgetGo.GetComponent<UILabel>();
                        break;

                    case "Code":
                        Code = widget.widgetGo;
                        break;
                    case "CodeInput":
                        CodeInput = widget.widgetGo.GetComponent<UILabel>();
                        break;

                }

                break;
        }



    }
}
