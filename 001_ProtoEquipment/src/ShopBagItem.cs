/*
 * Renders one bag slot in the shop's selling grid and lets the player mark sellable items.
 * SetContentImpl swaps the bound ItemCell, and UpdateData draws it and subscribes to its change
 * event. goodsData_OnItemChangeEvt then keeps the view in step as the cell's count or data
 * changes. The static ItemIsBuyState flag is shared by every ShopBagItem: while it is false a
 * click opens item tips, and while it is true a click toggles the mDuiGou sprite and raises
 * SingleClickItem or SingleClickUpItem to the owning container. A marked slot stays marked through
 * cell reuse because SetContentImpl re-checks the instance id against ShopUI.GoodsIDs.
 */
using System;
using System.Linq;
using System.Text;
using ProtoGoodsCommon;
using ProtoCommon;
using ProtoShop;
using UnityEngine;
using Object = UnityEngine.Object;


public class ShopBagItem : ASUIItemBase
{
    private UISprite mDuiGou;
    private UISprite mMengBan;
    public  ItemCell goodsData;

    private UILabel numLabel;
    private UISprite qualityFrame;
    private UIIcon icon;
    private UISprite arrowUp;
    private GameObject bindObj;
    /// <summary>
    /// Records whether mDuiGou was last turned on by SetSellState or off by a click; OnGridClick
    /// checks the sprite's active state, not this field.
    /// </summary>
    public bool mIsShowDuiGou=false;
    /// <summary>
    /// Static, so switching modes affects all slots at once; SetContentImpl and OnGridClick both
    /// read it.
    /// </summary>
    public static bool ItemIsBuyState = false;
    private UIButton mClick;
    private GameObject effectObj;
    private UISprite mChip;//筹码标记

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        
        switch(widget.widgetGo.name) 
        {
            case "click_btn":
                mClick = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "DuiGouSprite":
                mDuiGou = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "MengbanSprite":
                mMengBan = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "quality_frame":
                qualityFrame = widget.widgetGo.GetComponent<UISprite>();
                break;
             case "icon":
                icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
             case "ArrowUpSprite":
                arrowUp = widget.widgetGo.GetComponent<UISprite>();
                break;
             case "num_label":
                numLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
             case "bind_sprite":
                bindObj = widget.widgetGo;
                break;
             case "EFFECT":
                effectObj = widget.widgetGo;
                break;
             case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
             default:
       
                break;
        }
    }


    public override void SetContentImpl(object content)
    {
        if (goodsData != null)
		{
            // Detach from the previous cell first so a reused view stops reacting to changes in an
            // item it no longer shows.
            goodsData.OnItemChangeEvt -= goodsData_OnItemChangeEvt;
		}
        goodsData = content as ItemCell;
        NGUITools.SetActive(bindObj, false);

        UpdateData();
        SetGrid();

        //调用一下重置状态的方法
        NGUITools.SetActive(mClick.gameObject, false);
        NGUITools.SetActive(mClick.gameObject, true);

        // In selling mode, slots with no cell, no data or a sellPrice of zero or less get the
        // mMengBan sprite; these are the same slots that OnGridClick refuses to select.
        NGUITools.SetActive(mMengBan.gameObject, ItemIsBuyState && (goodsData==null || goodsData.data==null || goodsData.data.sellPrice <= 0));

        CommonTools.SetChipFlag(mChip, goodsData);

        ShopUI mshopUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.UI_MAIN) as ShopUI;
        // The ShopUI lookup is only dereferenced when the earlier conditions all hold; if it
        // yields no ShopUI, the exception is logged and mDuiGou stays hidden as SetGrid left it.
        try
        {
            NGUITools.SetActive(this.mDuiGou.gameObject, ItemIsBuyState && goodsData != null && !string.IsNullOrEmpty(goodsData.instanceId) && mshopUI.GoodsIDs.ContainsKey(goodsData.instanceId));
        }
        catch (System.Exception ex)
        {
            UnityEngine.Debug.LogError(ex.ToString());

        }

    }
    //设置数据
    void UpdateData()
	{
       
        if (goodsData == null)
		{
            return;
		}
        // Removing before adding keeps exactly one subscription, since UpdateData runs again from
        // the Data change event on the same cell.
        goodsData.OnItemChangeEvt -= goodsData_OnItemChangeEvt;
        goodsData.OnItemChangeEvt += goodsData_OnItemChangeEvt;
		
		// Without a qualityFrame assigned by OnPostWidgetAssemble, drawing stops here, after the
		// subscription is already in place.
		if(qualityFrame == null)
		return; 

		NGUITools.SetActive(qualityFrame.gameObject,true);
		NGUITools.SetActive(arrowUp.gameObject,false);
		NGUITools.SetActive(icon.gameObject,false);
        NGUITools.SetActive(numLabel.gameObject,false);
        NGUITools.SetActive(bindObj, false);
		NGUITools.SetActive(arrowUp.gameObject,false);

		// Locked and empty cells both show a colourless frame with no icon, count or effect; only
		// a cell with real contents reaches the else branch.
		if (goodsData.isLock)
		{
			//数据锁住
			 CommonTools.SetQuality(qualityFrame, (int)CommonTools.Colour.Colourless);
            NGUITools.SetActive(this.effectObj, false);
		}
		else if(goodsData.IsEmpty)
		{
            //空格子
            CommonTools.SetQuality(qualityFrame, (int)CommonTools.Colour.Colourless);
            NGUITools.SetActive(this.effectObj, false);
		}
		else
		{

			NGUITools.SetActive(icon.gameObject,true);
			NGUITools.SetActive(numLabel.gameObject,true);
			icon.IconID = goodsData.data.imageId;

            // This path formats the count through CommonTools.GetChineseAmount, whereas a later
            // count change writes the plain number.
            numLabel.text = CommonTools.GetChineseAmount(goodsData.count);

			NGUITools.SetActive(bindObj ,goodsData.data.bindType == 1);
            NGUITools.SetActive(mMengBan.gameObject, false);

            CommonTools.SetQuality(qualityFrame, goodsData.data.qualityType);

            CommonTools.SetGoodsEffect(this.effectObj, goodsData.data.effectId);

            //比较更改
            if (goodsData.data is EquipmentData)
            {
                EquipmentData ed1 = goodsData.data as EquipmentData;
                ShowCannotUseOutfit(ed1.level, ed1.career, ed1.score);
            }
		}
        // A cell with no data at all ends with its frame hidden as well.
        if (goodsData.data == null)
        {
            NGUITools.SetActive(qualityFrame.gameObject, false);
        }
	}
    private void goodsData_OnItemChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        // When the count drops to zero the whole slot is cleared and SingleClickUpItem is raised,
        // the same event that unselecting a slot by click raises.
        if (type == ItemCellUpdateType.Count)
        {
            if (goodsData.count > 0)
            {
                numLabel.text = goodsData.count.ToString();
            }
            else
            {
                NGUITools.SetActive(icon.gameObject, false);
                NGUITools.SetActive(numLabel.gameObject, false);
                NGUITools.SetActive(bindObj, false);
                NGUITools.SetActive(arrowUp.gameObject, false);
                NGUITools.SetActive(this.effectObj, false);

                NGUITools.SetActive(mDuiGou.gameObject, false);
                NGUITools.SetActive(mMengBan.gameObject, false);

                CommonTools.SetQuality(qualityFrame, (int)CommonTools.Colour.Colourless);
                NGUITools.SetActive(qualityFrame.gameObject, false);

                InvokeItemEvent((int)ShopBagOp.SingleClickUpItem);
            }

        }
        else if (type == ItemCellUpdateType.Data)
        {
            UpdateData();
        }
    }
    private void OnSingleClick()
    {
        InvokeItemEvent((int)ShopBagOp.SingleClickItem);
    }
    public void OnGridClick()
    {
        if (goodsData == null || goodsData.data == null)
        {
            return;
        }

        // Outside selling mode a click only opens tips; inside it, slots with a sellPrice of zero
        // or less ignore the click.
        if (!ShopBagItem.ItemIsBuyState)
        {
            TipsUtils.OpenTips(TipsSource.NPCShop, goodsData);
        }
        else if (goodsData.data.sellPrice > 0)
        {
            // A second click on a selected slot unselects it, detected through the sprite's active
            // state.
            if (mDuiGou.gameObject.activeInHierarchy)
            {
                mIsShowDuiGou = false;
                NGUITools.SetActive(mDuiGou.gameObject, false);
                InvokeItemEvent((int)ShopBagOp.SingleClickUpItem);
                return;
            }

            //检查道具是否可卖
            //1.强化等级不为1
            //2.附加属性不为空
            //3.宝石不为空
            if (!IsCanSell())
            {
                return;
            }
            SetSellState();
        }
      
    }
    //可卖状态判断
    public bool IsCanSell()
    {
        // Only equipment is checked, and only the first matching case is reported: a strengthen
        // level of 1 or more, additional properties, or glyph properties. Each case opens a
        // confirmation alert whose confirm button calls SetSellState later. It then returns false,
        // so OnGridClick does not select the item right away.
        if (goodsData.data.type == GoodsDataType.Equipment)
        {
            EquipmentData eq = goodsData.data as EquipmentData;
            if (eq.curStrengthLevel >= 1)
            {
                AlertHelper.openAlert(ManualLangCommon.GetString(60110),
                string.Format(ManualLangCommon.GetString(365), ManualLangCommon.GetString(13002)),
                ManualLangCommon.GetString(12004), SetSellState,
                ManualLangCommon.GetString(12005), null);
                return false;
            }
            if (eq.hasAdditionProperty)
            {



                AlertHelper.openAlert(ManualLangCommon.GetString(60110),
                    string.Format(ManualLangCommon.GetString(365), ManualLangCommon.GetString(13003)),
                    ManualLangCommon.GetString(12004), SetSellState,
                    ManualLangCommon.GetString(12005), null);
                return false;
            }
            if (eq.hasGlyphProperty)
            {

                AlertHelper.openAlert(ManualLangCommon.GetString(60110),
                    string.Format(ManualLangCommon.GetString(365), ManualLangCommon.GetString(13005)),
                    ManualLangCommon.GetString(12004), SetSellState,
                    ManualLangCommon.GetString(12005), null);
                return false;
            }
        }

        return true;
    }
    /// <summary>
    /// The unused object parameter lets this method be handed to AlertHelper.openAlert as the
    /// confirm callback in IsCanSell.
    /// </summary>
    public void SetSellState(object data = null)
    {
        mIsShowDuiGou = true;
        NGUITools.SetActive(this.mDuiGou.gameObject, true);
        InvokeItemEvent((int)ShopBagOp.SingleClickItem);
    }

    /// <summary>
    /// Clears both overlay sprites before SetContentImpl decides again which of them to show for
    /// the new cell.
    /// </summary>
    public void SetGrid()
    {
        NGUITools.SetActive(mDuiGou.gameObject, false);
        NGUITools.SetActive(this.mMengBan.gameObject, false);
    }
    //当前是否可穿戴
    //比较是否为装备（arrowup会有三种状态需要判断，一是不可穿戴，小于当前装备，等于当前装备（不显示），大于当前装备）
    private void ShowCannotUseOutfit(int level, int career, int score)
    {
        GameRolePlayer p1 = RoleCharacter.GetInstance().RolePlayer;
        // Items whose career is neither -1 nor the player's career get no arrow; neither do slots
        // whose matching equipped cell is missing or has no data.
        if (!(career == -1 || career == p1.Career))
        {
            return;
        }
         
         ItemCell tempCell = p1.equipmentmanager.GetCellByType(goodsData.data.secondType);
		 if(tempCell == null || tempCell.data == null)
		  {
		      return;
		  }
        EquipmentData tempdata = tempCell.data as EquipmentData;

         // Compares the equipped item's score with this item's score. A worn score of 100 against
         // an item score of 120 picks sprite ty-jt-l, the reverse picks ty-jt-h, and equal scores
         // hide the arrow.
         if (tempdata.score < score)
         {
             NGUITools.SetActive(arrowUp.gameObject, true);
             arrowUp.spriteName = "ty-jt-l";
         }
         else if (tempdata.score > score)
         {
             NGUITools.SetActive(arrowUp.gameObject, true);
             arrowUp.spriteName = "ty-jt-h";
         }
         else
         {
             NGUITools.SetActive(arrowUp.gameObject, false);
         }
    }
    public override void OnRemove()
    {
        base.OnRemove();
        // Detach from the bound cell so a removed view no longer receives its change events.
        if (goodsData != null)
		{
            goodsData.OnItemChangeEvt -= goodsData_OnItemChangeEvt;
		}

    }


}
