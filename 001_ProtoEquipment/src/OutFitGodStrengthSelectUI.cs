/*
 * The selection window for god casting, together with the value it returns. It opens with a slot
 * index as its parameter, lists every non-empty super-god equipment in the bag, and records the
 * last tapped item; tapping the same item again opens its tips. Confirm packs the chosen item and
 * the slot index into an OutFitGodProcessSelectInfo, passes it to the outfit process module as
 * UPGRADE_GOD_SELECT and closes, or shows an alert when nothing is chosen.
 */
using ProtoCommon;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The result handed back to the outfit process module: the chosen equipment cell and the slot
/// index the window was opened for.
/// </summary>
public class OutFitGodProcessSelectInfo
{
    public ItemCell mItem;
    public int mIndex;
}

public class OutFitGodStrengthSelectUI : ASteinUIBase
{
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

    private ContainerWidget mContainer;
    private GameObject mBtn;

    /// <summary>
    /// Slot index taken from the open parameter and copied into the result on confirm.
    /// </summary>
    private int mIndex = 0;

    /// <summary>
    /// Cleared on both start and stop, so a reopened window never confirms a cell left from an
    /// earlier opening.
    /// </summary>
    ItemCell mSelectCell;
    public override void OnPostWidgetAssemble ( WidgetBase widget )
    {
        base.OnPostWidgetAssemble(widget);
        
        switch(widget.widgetGo.name)
        {
            case "Contain":
                {
                    mContainer = widget as ContainerWidget;
		        
				    OutFitGodStrengthSelectItem pTemplate = SteinGeneralUtils.EnsureComponent<OutFitGodStrengthSelectItem>(Module.LoadGameObject("OutfitGodSelectTemplate"));

                    // Subscribed once when the container is assembled; every item event reaches
                    // HandleOnSelect, whatever its eventOp.
                    mContainer.container.OnItemEvent += HandleOnSelect;

                    pTemplate.SetModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID);
				    mContainer.SetPrefab(pTemplate);
                }
                break; 
            case "Close":
                UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) =>
                {
                    SelfClose();
                };
                break;

            case "Btn":
                mBtn = widget.widgetGo;
                UIEventListener.Get(mBtn).onClick = (GameObject o) =>
                {
                };
                break;
        }
    }

    public override void OnStart(object param=null)
    {
        // param must be a boxed int; OutFitGodStrengthItem passes it when opening this window.
        mIndex = (int)param;
        mSelectCell = null;
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        ItemManager itemMng = player.itemManager;

        List<ItemCell> list = new List<ItemCell>();
        
        list = itemMng.GetItemListByGoodsType(GoodsDataType.Equipment)
                            .FindAll(o => !o.IsEmpty && (o.data as EquipmentData).isSuperGod);

        mContainer.container.Clear();
        mContainer.SetContents(list.ToArray());
        
    }

    public override void OnOpenBegin()
    {

    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnStop(object param = null)
    {
        mSelectCell = null;
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }


    public void OnClickClose()
    {
        SelfClose();
    }

    public void OnClickConfirm()
    {
        if (mSelectCell != null)
        {
            OutFitGodProcessSelectInfo pInfo = new OutFitGodProcessSelectInfo();
            pInfo.mItem = mSelectCell;
            pInfo.mIndex = mIndex;
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOutfitProcess.MODULE_ID,
                XBModuleDefine.DefineOutfitProcess.UPGRADE_GOD_SELECT, pInfo);

            SelfClose();
        }
        else
            AlertHelper.Text(ManualLangCommon.GetString(1131), 3);
    }




    private void HandleOnSelect(int eventOp, ASUIItemBase item)
    {
        ItemCell cell = (item as OutFitGodStrengthSelectItem).pCell;

        // Compares by reference: the first tap on a cell only selects it, and tapping the already
        // selected cell again opens its tips.
        if (mSelectCell == cell)
            TipsUtils.OpenTips(TipsSource.AllNone, cell);

        mSelectCell = cell;
    }
}
