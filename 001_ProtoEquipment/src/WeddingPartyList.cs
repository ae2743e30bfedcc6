/*
 * Shows the wedding parties from a C1320 list response. OnStart stores the response, and
 * OnOpenBegin builds the grid by cloning the hidden "item" template once per party. Each row's
 * enter button sends a C1323 request with that party's marryId.
 */
using UnityEngine;
using ProtoBuf;
using ProtoMarry;
using Albenor.Commons.Network;

/// <summary>
/// 婚礼宴会列表
/// </summary>
public class WeddingPartyList : ASteinUIBase
{
    private C1320_MarryPartyListRespMessage serverData;
    private UIGrid grid;
    private GameObject item;
    private GameObject tip;//列表是否空

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
        // The response is read only when the UI opens, in CreateList.
        serverData = param as C1320_MarryPartyListRespMessage;
    }

    public override void OnOpenBegin()
    {
        CreateList();
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.Scale;
        }
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Grid":
                grid = widget.GetComponent<UIGrid>();
                break;
            case "item":
                item = widget.widgetGo;
                // The template stays hidden; each clone is activated after SetData.
                item.gameObject.SetActive(false);
                break;
            case "CloseButton":
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject go) { SelfClose(); };
                break;
            case "Label":
                tip = widget.widgetGo;
                break;
        }
    }


    private void CreateList()
    {
        // An empty or missing list clears the grid, shows the empty tip and returns.
        if (serverData.partyList == null || serverData.partyList.Count == 0)
        {
            grid.DestroyChildren();
            tip.SetActive(true);
            return;
        }
        else
            tip.SetActive(false);
        // Old rows are destroyed before new ones are added, so reopening does not duplicate rows.
        grid.DestroyChildren();

        serverData.partyList.ForEach(info =>
        {
            GameObject itemGo = NGUITools.AddChild(grid.gameObject, item);
            WeddingPartyItem tempItem = itemGo.AddComponent<WeddingPartyItem>();
            tempItem.SetData(info);
            itemGo.SetActive(true);

            // The handler uses the party passed back by the row, so each button sends its own
            // marryId.
            tempItem.onEnter = delegate(MarryPartyItem im)
            {
                C1323_MarryPartyEnterReqMessage msg = new C1323_MarryPartyEnterReqMessage();
                msg.marryId = im.marryId;
                Notification msgreq = GameServerHelper.GetInstance().GetMessage(1323);
                msgreq.SetData<C1323_MarryPartyEnterReqMessage>(msg);
                GameServerHelper.GetInstance().SendMessage(msgreq);
            };
        });

        // Asks the NGUI grid to lay out the new children on its next update.
        grid.repositionNow = true;
    }
}
