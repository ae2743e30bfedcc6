/*
 * One row of the map-line list. It shows a line number and, when clicked, asks the server (message
 * 310) to move the player to that line of the current scene. OnPostWidgetAssemble must find the
 * label before SetContentImpl runs, because SetContentImpl writes to it without a check.
 */
using System;
using UnityEngine;

using ProtoMap;

/// <summary>
/// 地图分线小项
/// </summary>
public class MapLineItem : ASUIItemBase
{
    UILabel mLabel;
    GameObject mBtn;


    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.Type)
        {
            case SteinUIWidgetType.NoBackGround:
                // Any NoBackGround widget not named "Label" is taken as the button, and its click
                // handler is set.
                if (widget.widgetGo.name.Equals("Label"))
                {
                    mLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                else
                {
                    mBtn = widget.widgetGo;
                    UIEventListener.Get(mBtn).onClick = OnBtnClick;
                }
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        _itemData = content;
        gameObject.SetActive(true);
        this.gameObject.name = (10000 + (content as MapLineDataItem).lineId).ToString();
        // The label is the line number followed by a localized suffix.
        mLabel.text = (content as MapLineDataItem).lineId.ToString() + ManualLangCommon.GetString(65012);
    }

    public void OnBtnClick(GameObject pObj)
    {
        this.SendChangeLine();
    }

    public void SendChangeLine()
    {
        C0310_ChangeMapLineReqMessage msg = new C0310_ChangeMapLineReqMessage();
        msg.mapId = SteinSceneManager.GetInstance().CurSceneId;
        // Uses the data stored by the last SetContentImpl call, so the row must be filled before
        // it is clicked.
        msg.lineId = (_itemData as MapLineDataItem).lineId;

        Albenor.Commons.Network.Notification req = GameServerHelper.GetInstance().GetMessage(310);
        req.SetData(msg);

        GameServerHelper.GetInstance().SendMessage(req);
    }
}
