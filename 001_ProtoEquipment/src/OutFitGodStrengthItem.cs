/*
 * One slot in an equipment item's god-casting panel, driven by an EquipmentGodItem. An unused slot
 * with no ready goods shows the add state with a grayed, unclickable button. A slot with a ready
 * goods instance shows that item and an active button that sends a C0574 casting request. An
 * occupied slot shows its first attribute and grade, plus a second button that sends a C0575
 * removal request. Tapping quality2 opens the selection window when the bag holds any super-god
 * equipment, and shows an alert otherwise.
 */
using ProtoCommon;
using ProtoEquipment;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using static XBActorCommon;

public class OutFitGodStrengthItem : ASUIItemBase
{
    private GameObject mBtn;
    private GameObject mCur;
    private GameObject mAdd;

    private UISprite mQuality;
    private UIIcon mIcon;
    private UILabel mAttr;
    
    private UISprite mQuality1;

    private GameObject mQuality2;
    private UILabel mName;

    private GameObject mBtn2;

    private EquipmentGodItem mItem;

    public override void OnPostWidgetAssemble ( WidgetBase widget )
    {
        base.OnPostWidgetAssemble(widget);
        switch(widget.widgetGo.name)
        {
            case "Btn":
                mBtn = widget.widgetGo;
                break;
            case "Cur":
                mCur = widget.widgetGo;
                break;
            case "Add":
                mAdd = widget.widgetGo;
                break;
            case "quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "attr":
                mAttr = widget.widgetGo.GetComponent<UILabel>();
                // The name label is found as the sibling called name under the attr label's
                // parent, not through its own assembly case.
                mName = widget.widgetGo.transform.parent.Find("name").GetComponent<UILabel>();
                break;
            case "quality1":
                mQuality1 = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "quality2":
                mQuality2 = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = ClickAdd;
                break;
            case "Btn2":
                mBtn2 = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl ( object content )
    {
        // Null content returns at once, leaving the slot showing whatever it showed before.
        if (content == null)
            return;
        mItem = content as EquipmentGodItem;

        // Both must hold for the add state: an unused slot that already has ready goods takes the
        // ready branch below instead.
        if(mItem.notUsed && string.IsNullOrEmpty(mItem.readyGoodsInstanceId))
        {
            mCur.SetActive(false);
            mAdd.SetActive(true);
            mBtn.SetActive(true);
            mBtn.GetComponent<BoxCollider>().enabled = false;
            ColorUtils.GraySprite(mBtn.GetComponent<UISprite>(), true);
        }
        else
        {
            mCur.SetActive(true);
            mAdd.SetActive(false);

            CommonTools.SetQuality(mQuality, mItem.quality);
            mIcon.IconID = mItem.iconId;

            if(!string.IsNullOrEmpty(mItem.readyGoodsInstanceId))
            {
                mName.text = mItem.name;
                mAttr.text = "";
                mBtn.SetActive(true);
                mBtn.GetComponent<BoxCollider>().enabled = true;
                ColorUtils.GraySprite(mBtn.GetComponent<UISprite>(), false);
                mBtn2.SetActive(false);
                mQuality1.gameObject.SetActive(false);
                // Assigning onClick replaces any earlier handler; the lambda reads the mItem field
                // when clicked, so it sends the ids of the content set last.
                UIEventListener.Get(mBtn).onClick = (GameObject o) =>
                {
                    C0574_EquipmentGodCastingReqMessage msg = new C0574_EquipmentGodCastingReqMessage();
                    msg.goodsInstanceId = mItem.targetGoodsInstanceId;
                    msg.castingGoodsInstanceId = mItem.readyGoodsInstanceId;
                    Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(574);
                    notification.SetData(msg);
                    GameServerHelper.GetInstance().SendMessage(notification);
                };
            }
            else
            {
                // Only the first attribute is shown, with its raw value printed (a value of 120
                // reads +120 after the attribute name), so attrItems must hold at least one entry
                // here.
                mAttr.text = CommonTools.Green + PropertyDefine.GetAttName(mItem.attrItems[0].attriType) + "+" + mItem.attrItems[0].attriValue.ToString();
                // A quality2 of 3 selects the sprite Grade3.
                mQuality1.spriteName = "Grade" + mItem.quality2;
                mName.text = mItem.name + "\n[e17f28]" + ManualLangCommon.GetString(1125);
                mBtn.SetActive(false);
                mQuality1.gameObject.SetActive(true);
                mBtn2.SetActive(true);
                
                UIEventListener.Get(mBtn2).onClick = (GameObject o) =>
                {
                    C0575_EquipmentGodRemoveReqMessage msg = new C0575_EquipmentGodRemoveReqMessage();
                    msg.goodsInstanceId = mItem.targetGoodsInstanceId;
                    msg.castingIndexId = id;
                    Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(575);
                    notification.SetData(msg);
                    GameServerHelper.GetInstance().SendMessage(notification);
                };
            }
            
        }

        
    }

    void ClickAdd(GameObject pObj)
    {
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        ItemManager itemMng = player.itemManager;
        List<ItemCell> list = new List<ItemCell>();
        // Only non-empty equipment cells whose EquipmentData has isSuperGod set count, the same
        // filter the selection window uses to fill its list.
        list = itemMng.GetItemListByGoodsType(GoodsDataType.Equipment)
                            .FindAll(o => !o.IsEmpty && (o.data as EquipmentData).isSuperGod);
        if (list.Count > 0)
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_STRENGTH_GOD_SELECT, id);
        else
            AlertHelper.Text(ManualLangCommon.GetString(1132), 3);
    }
}
