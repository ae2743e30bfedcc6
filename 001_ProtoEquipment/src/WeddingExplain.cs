/*
 * Popup that shows the wedding party description text from a 1327 detail response. OnStart stores
 * the response, and OnOpenBegin writes its detail into the label. That step needs the label bound
 * and the response set by then. Tapping the background closes the popup.
 */
using Albenor.Commons;
using UnityEngine;

using ProtoMarry;
public class WeddingExplain : ASteinUIBase
{
    #region member

    UILabel contentLabel;

    C1327_MarryPartyDetailRespMessage serverData;
    #endregion

    #region override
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
        // A param that is not a C1327 response leaves serverData null, and OnOpenBegin then cannot
        // read detail.
        serverData = param as C1327_MarryPartyDetailRespMessage;
    }

    public override void OnOpenBegin()
    {
        contentLabel.text = serverData.detail;

    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.gameObject.name)
        {
            case "bg":
                // The whole background acts as the close button.
                UIEventListener.Get(widget.widgetGo).onClick = go => {
                    SelfClose();
                };
                break;
            case "contentLabel":
                contentLabel = widget.GetComponent<UILabel>();
                break;
            default:
                break;
        }
    }
    #endregion callback

}
