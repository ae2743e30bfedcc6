/*
 * Shows another player's zone on top of ZoneMeUI. Base OnStart stores the zone response in
 * mMsg1205 and calls Init, which this class overrides to fill the profile labels, the message list
 * and three gift buttons. Each gift button shows either how many of the gift's item the viewer
 * owns or its gold price. Gover redraws the buttons whenever a watched ItemCell reports a change.
 * Item event subscriptions are made at the end of Init and removed in OnStop. Clicking a gift
 * button or the add-friend button sends a request for the viewed role.
 */
using Albenor.Commons.Network;
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoFriend;
using Albenor;

public class ZoneFriendUI : ZoneMeUI
{
    private FriendZoneInfoItem serverData;

    private UILabel cityLabel;
    private UILabel sexLabel;
    private UILabel constellationLabel;
    private UILabel timeLabel;
    private UILabel signLabel;

    private UILabel titleLabel;
    private UILabel renQiLabel;

    private GameObject mcloseButton;

    private UITexture playerMainTexture;

    /// <summary>
    /// Keys 1 to 3 hold the gift buttons found by name during widget assembly; Gover walks this map
    /// to pair each button with a gift entry.
    /// </summary>
    private Dictionary<int, GameObject> giverBtnMap = new Dictionary<int, GameObject>(new IntEqualityComparer());

    /// <summary>
    /// Maps goods id to the viewer's ItemCell for each gift that is an item. Each Gover run refills
    /// it, and these are the cells whose change events get subscribed.
    /// </summary>
    private Dictionary<int, ItemCell> itemCellDic = new Dictionary<int, ItemCell>(new IntEqualityComparer());

    /// <summary>
    /// PlayerPicture sets this from the downloaded picture's pass flag, and only when a texture
    /// arrived.
    /// </summary>
    private bool isPass;

    public ZoneFriendUI()
    {

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        // The base runs first, so the shared widgets (name, level, table, item template, main
        // texture) are cached before this class adds its own.
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "addFriendButton":
                UIEventListener.Get(widget.widgetGo).onClick = OnAddFriend_Btn_Click;            
                break;
            case "button1":
                giverBtnMap.Add(1, widget.widgetGo);
                UIEventListener.Get(widget.widgetGo).onClick = OnGifts_Btn_Click;
                break;
            case "button2":
                giverBtnMap.Add(2, widget.widgetGo);
                UIEventListener.Get(widget.widgetGo).onClick = OnGifts_Btn_Click;
                break;
            case "button3":
                giverBtnMap.Add(3, widget.widgetGo);
                UIEventListener.Get(widget.widgetGo).onClick = OnGifts_Btn_Click;
                break;
            case "city":
                cityLabel = widget.GetComponent<UILabel>();
                break;
            case "sex":
                sexLabel = widget.GetComponent<UILabel>();
                break;
            case "constellation":
                constellationLabel = widget.GetComponent<UILabel>();
                break;
            case "time":
                timeLabel = widget.GetComponent<UILabel>();
                break;
            case "sign":
                signLabel = widget.GetComponent<UILabel>();
                break;
            case "closeButton":
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                break;
            case "titleLabel":
                titleLabel = widget.GetComponent<UILabel>();
                break;
            case "renQiLabel":
                renQiLabel = widget.GetComponent<UILabel>();
                break;
            case "playerMainTexture":               
                playerMainTexture = widget.GetComponent<UITexture>();
                break;
        }
    }

    /// <summary>
    /// Button names map to gift types: button1 to flower, button2 to praise, button3 to car. Each
    /// request goes to the viewed role's id.
    /// </summary>
    private void OnGifts_Btn_Click(GameObject go)
    {
        switch (go.name)
        {
            case "button1":
                ZoneServerRequeset.SendGiverRequest(mMsg1205.infoItem.roleId, EnumZoneGiverType.flower);
                break;
            case "button2":
                ZoneServerRequeset.SendGiverRequest(mMsg1205.infoItem.roleId, EnumZoneGiverType.praise);
                break;
            case "button3":
                ZoneServerRequeset.SendGiverRequest(mMsg1205.infoItem.roleId, EnumZoneGiverType.car);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Replaces the base Init, which would show the local player's own data; base OnStart has
    /// already set mMsg1205 when this runs.
    /// </summary>
    protected override void Init()
    {
        serverData = mMsg1205.infoItem;
        nameLabel.text = serverData.roleName;
        levelLabel.text = ManualLangCommon.GetString(60303, false) + ":" + serverData.level;       
        cityLabel.text =ManualLangCommon.GetString(94009, true) + mMsg1205.city;
        sexLabel.text = ManualLangCommon.GetString(26943, true)+CommonTools.GetSexText(mMsg1205.sex);
        constellationLabel.text = ManualLangCommon.GetString(26970, true)+CommonTools.GetConstellationText(mMsg1205.constellationId);
        timeLabel.text = ManualLangCommon.GetString(26945, true)+ MasterManager.GetInstance().GetPlayTimeText(mMsg1205.activeTime);
        signLabel.text = ManualLangCommon.GetString(26944, true)+mMsg1205.sign;
        titleLabel.text = string.Format(ManualLangCommon.GetString(844, false),serverData.roleName);
        renQiLabel.text = string.Format(ManualLangCommon.GetString(840, false),mMsg1205.totalCharmValue);

        // Loads the viewed role's picture, not the local player's.
        UpdateRoleTexture(serverData.roleId);

        RoleState();
        Gover();

        // Must come after Gover, since only the cells Gover put into itemCellDic get the change
        // handler.
        RegisterItemCellsNumEvent();
    }
    /// <summary>
    /// Runs from OnOpenComplete. It places a fresh ThumbService in the inherited loader field and
    /// loads the viewed role's picture into playerMainTexture.
    /// </summary>
    private void PlayerPicture()
    {
        // 删除上次点击图片的事件
        UIEventListener.Get(playerMainTexture.gameObject).onClick = null;

        loader = new ThumbService();
        loader.LoadPictureFromCacheOrDownload( mMsg1205.infoItem.roleId.ToString(), delegate(LoaderVo vo)
        {
            if (playerMainTexture != null && vo != null)
            {
                playerMainTexture.mainTexture = vo.texture;
                if (vo.texture != null)
                {
                    isPass = vo.pass;
                }
            }
        });

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        PlayerPicture();
    }

    /// <summary>
    /// index advances once per button, so the n-th button in enumeration order uses gifts[n]; gifts
    /// needs at least as many entries as there are buttons.
    /// </summary>
    void Gover() 
    {
        itemCellDic.Clear();
        int index = 0;
        foreach (KeyValuePair<int, GameObject> kv in giverBtnMap)
        {
            FriendGiftItem giftItem = serverData.gifts[index];

            UIIcon goIcon = kv.Value.GetComponentInChildren<UIIcon>();
            UILabel goLabel = kv.Value.GetComponentInChildren<UILabel>();
            GameObject goldPic = kv.Value.GetComponentInChildren<UILabel>().transform.Find("Sprite").gameObject;

            goIcon.IconID = giftItem.iconId;
            goIcon.UISprite.MakePixelPerfect();

            int itemCount = 0;
            // A goodsId above zero marks an item gift. The owned count and cell are looked up, and
            // each goods id is stored only once even if two buttons share it.
            if (giftItem.goodsId > 0)
            {
                itemCount = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(giftItem.goodsId);
                ItemCell itemCell = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemByGoodsId(giftItem.goodsId);
                if (itemCell != null && !itemCellDic.ContainsKey(giftItem.goodsId))
                {
                    itemCellDic.Add(giftItem.goodsId, itemCell);
                }
            }

            // When the viewer holds the item, the gold icon hides and the label reads, for
            // example, " (3/1)". Otherwise the gold price shows, in red when the balance from
            // GetTokenAtt(4) is below it: with price 50 and balance 30 the label is a red "50".
            if (itemCount > 0)
            {
                goldPic.SetActive(false);
                goLabel.text = string.Format(" ({0}/1)", itemCount);
            }
            else
            {
                goldPic.SetActive(true);
                int numGold = RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(4);
                goLabel.color = numGold >= giftItem.gold? Color.white : Color.red;
                goLabel.text = giftItem.gold.ToString();
            }
            
            index++;
        }
    }

    private void RegisterItemCellsNumEvent()
    {
        itemCellDic.ForEach(pair =>
            {
                ItemCell cell = pair.Value;
                cell.OnItemChangeEvt += HandleOnItemNumChangeEvt;
            });
    }

    private void UnRegisterItemCellsNumEvent()
    {
        itemCellDic.ForEach(pair =>
            {
                ItemCell cell = pair.Value;
                cell.OnItemChangeEvt -= HandleOnItemNumChangeEvt;
            });
    }

    /// <summary>
    /// Any change to a watched item redraws all gift buttons.
    /// </summary>
    private void HandleOnItemNumChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        Gover();
    }

    public void OnCloseClick(GameObject go) 
    {
        base.SelfClose();
    }

    /// <summary>
    /// Fills a 1203 message with the viewed role id as text and sends it through GameServerHelper.
    /// </summary>
    private void OnAddFriend_Btn_Click(GameObject go)
    {
        C1203_FriendAddReqMessage req = new C1203_FriendAddReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(1203);
        req.roleIds = mMsg1205.infoItem.roleId.ToString();
        notification.SetData<C1203_FriendAddReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public override void OnStop(object param = null)
    {
        // Base OnStop clears the message table and detaches the photo event; the item handlers are
        // removed afterwards here.
        base.OnStop(param);
        UnRegisterItemCellsNumEvent();
    }


}

/// <summary>
/// Runs an action over every pair; a null action skips every pair. The action must not add or
/// remove entries, because enumerating a Dictionary throws InvalidOperationException once it
/// changes.
/// </summary>
public static class DictionaryEx
{
    public static void ForEach<K, V>(this Dictionary<K, V> dic, Action<KeyValuePair<K, V>> action)
    {
        foreach (var pair in dic)
        {
            if (action != null)
            {
                action(pair);
            }
        }
    }
}
