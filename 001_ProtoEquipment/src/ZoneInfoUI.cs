/*
 * Lists gift records. OnStart clones the row template into the grid for each record in the
 * response passed in, filling its time, name, icon, value and gift name. The "Label" widget is
 * shown only when there are no records. Layout happens in a coroutine started from OnEnable, which
 * waits until the end of the frame before repositioning the grid. OnCloseBegin clears the rows,
 * and a click on the background closes the window.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZoneInfoUI : ASteinUIBase
{
    private ProtoFriend.C1206_FriendZoneGiftRecordRespMessage ServerData;
    #region UIDefine
    public override string DefaultLayer
    {
        get { return "main"; }
    }
    public override string Displayer
    {
        get { return "Main"; }
    }
    #endregion

    private GameObject item;
    private UIGrid gird;
    private UIScrollView scroll;
    private GameObject infoLabel;

    public override void OnStart(object param = null)
    {
        ServerData = param as ProtoFriend.C1206_FriendZoneGiftRecordRespMessage;

        for (int i = 0; i < ServerData.items.Count; i++)
        {
            ProtoFriend.FriendZoneGiftRecordItem fItem = ServerData.items[i];
            GameObject go = NGUITools.AddChild(gird.gameObject, item);
            go.SetActive(true);
            // Elapsed time is the server's current timestamp minus the record's: 1000 and 940 give
            // 60, which parseTimeSeconds formats into the localized text.
            go.transform.Find("timeLabel").GetComponent<UILabel>().text =string.Format( ManualLangCommon.GetString(1000693, false),OpenPhotoComponent.parseTimeSeconds( ServerData.currentTimestamp -fItem.timestamp ));
            go.transform.Find("nameLabel").GetComponent<UILabel>().text = fItem.roleName;
            go.transform.Find("Sprite").GetComponent<UIIcon>().IconID = fItem.giftIconId;
            go.transform.Find("renQiLabel").GetComponent<UILabel>().text = ManualLangCommon.GetString(1000694, false) + fItem.value;
            go.transform.Find("Label").GetComponent<UILabel>().text = ManualLangCommon.GetString(1000566, false) + fItem.giftName;
        }

        infoLabel.SetActive(ServerData.items.Count == 0);

        scroll.ResetPosition();
    }

    /// <summary>
    /// Unity calls this each time the object is enabled; the reposition is deferred to the end of
    /// the frame.
    /// </summary>
    private void OnEnable() 
    {
        StartCoroutine(YieldReset());
    }

    IEnumerator YieldReset()
    {
        yield return new WaitForEndOfFrame();
        gird.Reposition();
    }


    public override void OnOpenBegin()
    {
    }

    public override void OnCloseBegin()
    {
        TransformEx.DestroyChildrenNotVisible(gird.transform);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
            case "bg":
                UIEventListener.Get(widget.widgetGo).onClick = On_Close_Click;
                break;
            case "item":
                item = widget.widgetGo;
                break;
            case "Grid":
                gird = widget.GetComponent<UIGrid>();
                break;
            case "Scroll View":
                scroll = widget.GetComponent<UIScrollView>();
                break;
            case "Label":
                infoLabel = widget.widgetGo;
                break;
        }
    }

    private void On_Close_Click(GameObject go)
    {
        base.SelfClose();
    }
}
