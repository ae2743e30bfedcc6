/*
 * A list item that shows one proceed entry and, when clicked, asks the server to go to it. Setting
 * content puts the entry's detail in the label, or its title when the detail is empty, and hides
 * the arrow for icon type -1. A click takes a goods id from whichever goods panel is open, sends
 * message 1021 and closes the tip panels.
 */
using System;
using UnityEngine;
using Albenor.Commons.Network;

public class MethodTemplate : ASUIItemBase
{
    private SUILableWidget desLbl2;
    private GameObject arrow;

    private ProtoProceed.ProceedItem methodItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched by type, not by name, so if there are several labels or images the
        // last one assembled wins.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.LABLE:
                
                desLbl2 = widget as SUILableWidget;

                break;

            case SteinUIWidgetType.BUTTON:
                break;

            case SteinUIWidgetType.IMAGE:

                arrow = widget.widgetGo;

                break;
        }
    }


    public override void SetContentImpl(System.Object content)
    {
        // Null content leaves the item showing what it showed before.
        if (content == null)
        {
            return;
        }

        desLbl2.widgetGo.SetActive(true);
        arrow.SetActive(true);

        methodItem = content as ProtoProceed.ProceedItem;
        if (string.IsNullOrEmpty(methodItem.detail))
        {
            desLbl2.Text = methodItem.title;
        }
        else
        {
            desLbl2.Text = methodItem.detail;
        }

        if (methodItem.iconType == -1)
        {
            arrow.SetActive(false);
        }
        else
        {
            arrow.SetActive(true);
        }
    }

    public void GoToOnClick()
    {
        // Content must have been set before this runs, and entries with icon type -1 do nothing
        // when clicked.
        if (methodItem.iconType == -1)
        {
            return;
        }

        int goodsId = 0;

        // The goods tips panel is checked before the get-item panel, and with neither open the id
        // stays 0.
        CommonGoodsTipsUI commonGoodsTipsUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineTips.MODULE_ID, XBModuleDefine.DefineTips.GOODS_UI) as CommonGoodsTipsUI;
        if (commonGoodsTipsUI != null)
        {
            goodsId = commonGoodsTipsUI.cell.data.goodsId;
        }
        else
        {
            GetItemUI getItemUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.GetItemMethod) as GetItemUI;

            if (getItemUI != null)
            {
                goodsId = getItemUI.mGoodsID;
            }
        }

        // The go id is read from the base item's stored data, not from methodItem.
        ProtoProceed.ProceedItem proceedItem = _itemData as ProtoProceed.ProceedItem;
        ProtoProceed.C1021_ProceedGoReqMessage reqmessage = new ProtoProceed.C1021_ProceedGoReqMessage();
        Notification nt = GameServerHelper.GetInstance().GetMessage(1021);
        reqmessage.goId = proceedItem.goId;
        reqmessage.goodsId = goodsId;
        nt.SetData(reqmessage);
        GameServerHelper.GetInstance().SendMessage(nt);

        UIDisplayer dis = SteinGUIManager.GetInstance().GetDisplayer("Main");
        UI2DLayer mainuilayer = dis.GetLayer("main");
        mainuilayer.CloseAll(XBModuleDefine.DefineTips.MODULE_ID);

        SteinGUIManager.GetInstance().CloseUponMainUI();

        SteinGUIManager.GetInstance().CloseTipMainUI();
    }

}
