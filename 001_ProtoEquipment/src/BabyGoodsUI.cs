/*
 * Window listing the player's baby goods. Assembly gives the Grid container a BabyGoosItem prefab
 * built from the "BabyGoodItem" object and wires the close button. OnStart reads the goods list
 * from the player's item manager. It then either clears the grid or fills it with one cell per
 * ItemCell and repositions the cells.
 */
using System.Collections.Generic;
using ProtoGoods;
using UnityEngine;
using Albenor.Commons.Network;

public class BabyGoodsUI : ASteinUIBase
{
    private ContainerWidget mGrid;
    private GameObject mCancleBtn;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Grid":
                mGrid = widget as ContainerWidget;
                // EnsureComponent makes the loaded object carry a BabyGoosItem, so each grid cell
                // receives its content through that component.
                BabyGoosItem item = Module.LoadGameObject("BabyGoodItem").EnsureComponent<BabyGoosItem>();
                mGrid.SetPrefab(item);
                break;
            case "Colse":
                mCancleBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                break;            
        }
    }

    public override void OnStart(object param = null)
    {
        List<ItemCell> itemList = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListBaby();
        // A null or empty list clears the container instead of passing an empty array.
        if (itemList == null || itemList.Count <= 0)
            mGrid.container.Clear();
        else
        {
            mGrid.SetContents(itemList.ToArray());
            // Reposition lays out the new cells after the contents change.
            mGrid.container.Reposition();
        }
    }

    public override void OnOpenBegin()
    {
        
    }

    protected override void ManualAssembleUI() { base.ManualAssembleUI(); }  

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null)
    {
        
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }
    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public void OnCloseClick(GameObject pObj)
    {
        SelfClose();             
    }
}
