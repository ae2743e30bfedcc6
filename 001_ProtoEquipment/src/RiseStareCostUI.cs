/*
 * Lets the player pick the items to be consumed by a star rise. The top list mirrors
 * BrushManDataManager's ConsumeIceceptList, the items already chosen. The bottom list offers
 * candidates from RoleIceceptItemList that have the required star, a gridId of 0, are not the item
 * being raised and are not already chosen. An item event with op 0 rebuilds the candidates and the
 * top list, and op 1 drops an item from the bottom. The data manager's consumeDataEvt also redraws
 * the top list until OnStop unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Albenor.Commons.Network;
using ProtoMarket;
using System.Linq;
public class RiseStareCostUI : ASteinUIBase
{
    private UILabel mCostLabel;
    private ContainerWidget mTopConatainer;
    private ContainerWidget mBottomContainer;

    /// <summary>
    /// Parameters passed to OnStart: the required star, the needed count and the instance id of the
    /// item being raised.
    /// </summary>
    RiseSatrConsumeInfo ConsumeInfo;
    public RiseStareCostUI ()
    {

    }
    public override void OnStart(object param = null)
    {
        ConsumeInfo = param as RiseSatrConsumeInfo;
        // Removing before adding means repeated OnStart calls do not add another copy of this
        // handler.
        BrushManDataManager.GetInstance().consumeDataEvt -= RiseStareCostUI_consumeDataEvt;
        BrushManDataManager.GetInstance().consumeDataEvt += RiseStareCostUI_consumeDataEvt;
    }

    public override void OnOpenBegin()
    {
       
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        BrushManDataManager.GetInstance().consumeDataEvt += RiseStareCostUI_consumeDataEvt;
        ConsumeBrushManItem item = SteinGeneralUtils.EnsureComponent<ConsumeBrushManItem>(Module.LoadGameObject("ConsumeBrushManItem"));
        mTopConatainer.SetPrefab(item);
        mBottomContainer.SetPrefab(item);
        mBottomContainer.container.OnItemEvent += container_OnItemEvent;
        mTopConatainer.container.OnItemEvent += container_OnItemEvent;
       
    }

    /// <summary>
    /// Shared handler for both containers, so an event from either list updates the bottom one.
    /// </summary>
    void container_OnItemEvent(int eventOp, ASUIItemBase item)
    {
        if (eventOp == 0)
        {
            List<RiseStarConsumeData> bottomConsumList = new List<RiseStarConsumeData>();


            // A candidate needs the required star and a gridId of 0, and cannot be the item being
            // raised.
            List<RoleIceceptItem> AddList = BrushManDataManager.GetInstance().RoleIceceptItemList.FindAll(o => o.curStar == ConsumeInfo.mConsumeStar && o.gridId == 0 && o.id != ConsumeInfo.mIceceptInstanceId);
            for (int i = 0; i < AddList.Count; i++)
            {
                RoleIceceptItem Iceceptitem = AddList[i];
                // Skips items already in the consume list, so an item never shows in both lists.
                if (BrushManDataManager.GetInstance().ConsumeIceceptList.Find(o => o.IceceptItem != null && o.IceceptItem.id == Iceceptitem.id)!= null)
                {
                    continue;
                }

                RiseStarConsumeData consumeData = new RiseStarConsumeData();
                consumeData.IceceptItem = Iceceptitem;
                consumeData.useType = UseType.RiseStarCostBottom;
                bottomConsumList.Add(consumeData);
            }
            mBottomContainer.SetContents(bottomConsumList.ToArray());

            // Rebuilds the top list too, since an op 0 event can change both lists.
            RiseStareCostUI_consumeDataEvt();
            
        }
        else if (eventOp == 1)
        {
            //移除放入的材料
            mBottomContainer.container.RemoveItem(item as ConsumeBrushManItem);
        }

        mBottomContainer.container.Reposition();
    }

    /// <summary>
    /// Builds the top list by wrapping each chosen entry's item with the top use type, so rows can
    /// tell which list they sit in.
    /// </summary>
    private void RiseStareCostUI_consumeDataEvt()
    {
        List<RiseStarConsumeData> topCList = new List<RiseStarConsumeData>();
        for (int i = 0; i < BrushManDataManager.GetInstance().ConsumeIceceptList.Count; i++)
        {
            RiseStarConsumeData consumeData = new RiseStarConsumeData();
            consumeData.IceceptItem = BrushManDataManager.GetInstance().ConsumeIceceptList[i].IceceptItem;
            consumeData.useType = UseType.RiseStarCostTop;
            topCList.Add(consumeData);
        }

        mTopConatainer.SetContents(topCList.ToArray());
        mTopConatainer.container.Reposition();
    }

    /// <summary>
    /// Fills both lists and the cost label when opening, using the same filters as the event
    /// handlers.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        List<RiseStarConsumeData> topCList = new List<RiseStarConsumeData>();
        for (int i = 0; i < BrushManDataManager.GetInstance().ConsumeIceceptList.Count; i++)
        {
            RiseStarConsumeData consumeData = new RiseStarConsumeData();
            consumeData.IceceptItem = BrushManDataManager.GetInstance().ConsumeIceceptList[i].IceceptItem;
            consumeData.useType = UseType.RiseStarCostTop;
            topCList.Add(consumeData);
        }
        mTopConatainer.SetContents(topCList.ToArray());

        //替补
        List<RiseStarConsumeData> bottomConsumList = new List<RiseStarConsumeData>();

        // The candidate filter is run again on each pass and for each index. Index i refers to the
        // same item only while RoleIceceptItemList stays unchanged during the loop.
        for (int i = 0; i < BrushManDataManager.GetInstance().RoleIceceptItemList.FindAll(o => o.curStar == ConsumeInfo.mConsumeStar && o.gridId == 0 && o.id != ConsumeInfo.mIceceptInstanceId).Count; i++)
        {
            RoleIceceptItem item = BrushManDataManager.GetInstance().RoleIceceptItemList.FindAll(o => o.curStar == ConsumeInfo.mConsumeStar && o.gridId == 0 && o.id != ConsumeInfo.mIceceptInstanceId)[i];
            if (BrushManDataManager.GetInstance().ConsumeIceceptList.Find(o => o.IceceptItem != null && o.IceceptItem.id == item.id ) != null)
            {
                continue;
            }
            RiseStarConsumeData consumeData = new RiseStarConsumeData();
            consumeData.IceceptItem = BrushManDataManager.GetInstance().RoleIceceptItemList.FindAll(o => o.curStar == ConsumeInfo.mConsumeStar && o.gridId == 0 && o.id != ConsumeInfo.mIceceptInstanceId)[i];
            consumeData.useType = UseType.RiseStarCostBottom;
            bottomConsumList.Add(consumeData);
        }
        mBottomContainer.SetContents(bottomConsumList.ToArray());
        mBottomContainer.container.Reposition();

        // Language entry 377 is formatted with the required star as {0} and the needed count as
        // {1}.
        mCostLabel.text = string.Format(ManualLangCommon.GetString(377), ConsumeInfo.mConsumeStar, ConsumeInfo.mConsumeNum);

        
        mTopConatainer.container.Reposition();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched first by type and then by name, so a container or label of an
        // unexpected type is not picked up.
        switch (widget.Type)
        {
            case SteinUIWidgetType.AUTO_ASSEMBLE_CONTAINER:
                switch (widget.widgetGo.name)
                {
                    case "TopContainer":
                        mTopConatainer = widget as SUIContainerWidget;
                        break;
                    case "BottomContainer":
                        mBottomContainer = widget as SUIContainerWidget;
                        break;
                }
                break;
            case SteinUIWidgetType.AUTO_ASSEMBLE_SCROLL_LABLE:
                if (widget.widgetGo.name == "CostLabel")
                {
                    mCostLabel = (widget as SUILableWidget).lable;
                }
                break;
            

        }
    }

    public void ClickCloseBtn ()
    {
        SelfClose();
    }
    /// <summary>
    /// Detaches from the data manager so its events stop redrawing this screen after it stops.
    /// </summary>
    public override void OnStop(object param = null)
    {
        BrushManDataManager.GetInstance().consumeDataEvt -= RiseStareCostUI_consumeDataEvt;
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }
}
