/*
 * A guild creation window. OnStart takes the goods item that creation needs and wraps it in an
 * ItemCell for its tips. OnOpenComplete shows the placeholder texts, the item's icon and quality,
 * and the owned count. It also subscribes to goods and token changes so the count refreshes, and
 * OnCloseComplete unsubscribes. A logo picker built from SelectRoot's children sets the logo
 * sprite. OnCreateClick sends request 1702 with the name, group, description and logo sprite name.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnionCreateUI : ASteinUIBase
{
    private UIInput nameInput;

    private UIInput groupInput;

    private UIInput desInput;

    private UILabel nameLabel;

    private UILabel groupLabel;

    private UILabel desLabel;

    private UILabel itemCount;

    private UIIcon itemIcon;
    private UISprite qualityFrame;

    private GameObject logoBtn;

    private UISprite logoSprite;

    private GameObject logoSelectObj;

    private GameObject logoSelectRoot;

    private List<GameObject> logoSelectList = new List<GameObject>();

    /// <summary>
    /// Replaced by the OnStart param. showAll and the update handler read its commonItem.
    /// </summary>
    private ProtoGoodsCommon.GoodsBaseItem goodsItem = new ProtoGoodsCommon.GoodsBaseItem();

    private int ownNum;

    /// <summary>
    /// A single cell is refilled in OnStart and handed to the tips in OnClickItem.
    /// </summary>
    private ItemCell cell = new ItemCell();

    public override void OnStart(object param = null)
    {
        // param must be a GoodsBaseItem with a commonItem. Its type picks the ItemDataBase
        // subclass.
        goodsItem = param as ProtoGoodsCommon.GoodsBaseItem;

        GoodsDataType type = (GoodsDataType)goodsItem.commonItem.type;
        ItemDataBase itemdb = ItemDataBase.CreateGoodsDataByType(type);
        itemdb.Init(goodsItem);
        cell.SetData(itemdb);
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        showAll();
        // Subscribed here and removed in OnCloseComplete, so each open and close adds and removes
        // exactly one handler.
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += OnGoodsAndTockenUpdateInvoke;
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= OnGoodsAndTockenUpdateInvoke;
    }

    private void OnGoodsAndTockenUpdateInvoke()
    {
        // The guard keeps the handler from reading the goods item when it or its commonItem is
        // null.
        if (goodsItem != null && goodsItem.commonItem != null)
        {
            ownNum = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(goodsItem.commonItem.goodsId);
            // The count is shown against a fixed 1: owning 0 gives CommonTools.Red "0/1", and
            // owning 3 gives CommonTools.White "3/1".
            if (ownNum >= 1)
            {
                itemCount.text = CommonTools.White + ownNum + "/1";
            }
            else
            {
                itemCount.text = CommonTools.Red + ownNum + "/1";
            }
        }
    }

    private void showAll()
    {
        // The name label shows the typed name, or string 700000 when the input is empty. It is set
        // only when the window opens.
        if (nameInput.value != string.Empty)
        {
            nameLabel.text = nameInput.value;
        }
        else
        {
            nameLabel.text = ManualLangCommon.GetString(700000);
        }
        groupLabel.text = ManualLangCommon.GetString(700001);
        itemIcon.IconID = goodsItem.commonItem.imageId;
        CommonTools.SetQuality(qualityFrame, goodsItem.commonItem.qualityType);
        ownNum = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(goodsItem.commonItem.goodsId);
        if (ownNum >= 1)
        {
            itemCount.text = CommonTools.White + ownNum + "/1";
        }
        else
        {
            itemCount.text = CommonTools.Red + ownNum + "/1";
        }
    }

    public void OnClickItem()
    {
        TipsUtils.OpenTips(TipsSource.MailSystem, cell);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched first by widget type, then by name. CONTAINER and WIDGET entries
        // bind nothing.
        switch (widget.data.type)
        {
            // Container

            case SteinUIWidgetType.CONTAINER:
                switch (widget.widgetGo.name)
                {
                    default:
                        break;
                }
                break;

            // Widget

            case SteinUIWidgetType.WIDGET:
                break;

            // Lable

            case SteinUIWidgetType.LABLE:
                SUILableWidget lbl = widget as SUILableWidget;
                switch (widget.widgetGo.name)
                {
                    case "nameLabel": nameLabel = lbl.lable; break;
                    case "groupLabel": groupLabel = lbl.lable; break;
                    case "itemCount": itemCount = lbl.lable; break;
                    case "desLabel": desLabel = lbl.lable; break;
                    default: break;
                }
                break;

            // Input

            case SteinUIWidgetType.INPUT:
                switch (widget.widgetGo.name)
                {
                    case "nameInput": nameInput = widget.widgetGo.GetComponent<UIInput>(); break;
                    case "groupInput": groupInput = widget.widgetGo.GetComponent<UIInput>(); break;
                    case "desInput": desInput = widget.widgetGo.GetComponent<UIInput>(); break;
                }
                break;

            // Pic

            case SteinUIWidgetType.PICTURE:
                switch (widget.widgetGo.name)
                {
                    case "itemIcon":
                        itemIcon = widget.widgetGo.GetComponent<UIIcon>();
                        break;
                    case "qualityFrame":
                        // The quality frame and the logo icon come from the SUISpriteWidget's
                        // sprite, not from GetComponent.
                        qualityFrame = (widget as SUISpriteWidget).sprite;
                        break;
                    case "LogoIcon":
                        logoSprite = (widget as SUISpriteWidget).sprite;
                        break;
                    default: break;
                }
                break;

            // Button

            case SteinUIWidgetType.BUTTON:
                switch (widget.widgetGo.name)
                {
                    case "clickClose":
                        UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                        break;

                    case "LogoBtn":
                        UIEventListener.Get(widget.widgetGo).onClick = OnLogoSelectOpen;
                        break;
                    case "LogoSelectBg":
                        UIEventListener.Get(widget.widgetGo).onClick = OnLogoSelectClose;
                        break;
                    case "LogoSelectObj":
                        logoSelectObj = widget.widgetGo;
                        break;
                    case "SelectRoot":
                        logoSelectRoot = widget.widgetGo;
                        // Each direct child of SelectRoot becomes a logo option with a click
                        // handler. Children are appended to logoSelectList rather than replacing
                        // it.
                        foreach (Transform tf in logoSelectRoot.transform)
                        {
                            UIEventListener.Get(tf.gameObject).onClick = OnLogoSelectType;
                            logoSelectList.Add(tf.gameObject);
                        }
                        break;

                    default: break;
                }
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer { get { return "main"; } }

    public override string Displayer { get { return "Main"; } }

    public override void OnStop(object param = null)
    {
    }

    public void OnCloseClick(GameObject pObj)
    {
        SelfClose();
    }

    public void OnCreateClick()
    {
        ProtoGuild.C1702_GuildCreateReqMessage message = new ProtoGuild.C1702_GuildCreateReqMessage();

        message.name = nameInput.value;
        message.qqGroup = groupInput.value;
        message.info = desInput.value;
        // The logo is sent as the current sprite name of LogoIcon. The inputs are sent as they
        // stand.
        message.iconId = logoSprite.spriteName;

        Albenor.Commons.Network.Notification GameServerRequest = GameServerHelper.GetInstance().GetMessage(1702);
        GameServerRequest.SetData(message);
        GameServerHelper.GetInstance().SendMessage(GameServerRequest);
    }

    public void OnLogoSelectOpen(GameObject pObj)
    {
        logoSelectObj.SetActive(true);
        for (int i = 0; i < logoSelectList.Count; i++)
        {
            // Each option has a child named like the option itself, and that child's sprite name
            // identifies the logo. Only the options whose sprite matches the current logo are
            // checked.
            if (logoSprite.spriteName == logoSelectList[i].transform.Find(logoSelectList[i].name).GetComponent<UISprite>().spriteName)
            {
                logoSelectList[i].GetComponent<UIToggle>().value = true;
            }
            else
            {
                logoSelectList[i].GetComponent<UIToggle>().value = false;
            }
        }
    }

    public void OnLogoSelectClose(GameObject pObj)
    {
        logoSelectObj.SetActive(false);
    }

    public void OnLogoSelectType(GameObject pObj)
    {
        // Closes the picker, then copies the chosen option's child sprite name into the logo and
        // resizes the logo to that sprite.
        logoSelectObj.SetActive(false);
        logoSprite.spriteName = pObj.transform.Find(pObj.name).GetComponent<UISprite>().spriteName;
        logoSprite.MakePixelPerfect();
    }

}
