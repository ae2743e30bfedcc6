/*
 * Shows newly received goods as a timed series of popups. On start, PopItem empties the shared
 * GetGoods list. For each entry whose instance is still in the bag, it creates a hidden pooled
 * AddGoodsItem and adds it to two queues. Update reveals one queued item every 1.2 seconds, and
 * closes the window once the display queue is empty and the timer has run out; if more goods
 * arrived in the meantime, it reopens the module. topQueue2 keeps every created item so that
 * OnCloseComplete can return all of them to the pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AddExpMainUI : ASteinUIBase
{
    private ContainerWidget mExpContainer;

    Queue<AddGoodsItem> topQueue = new Queue<AddGoodsItem>();
    GameObject ExpItem;
    float lastTopPopTime = 0;
    const float LAST_TOP_INTERVAL_TIME = 1.2f;
    /// <summary>
    /// Countdown to the next reveal. It starts at 0, so the first queued item appears on the first
    /// Update.
    /// </summary>
    float time = 0f;

    Queue<AddGoodsItem> topQueue2 = new Queue<AddGoodsItem>();

    public override void OnStart(object param = null)
    {
        PopItem(param);
        UIFuncAudioManager.GetInstance().Play(UIAudioDefine.MESSAGE);
    }

    public override void OnOpenBegin()
    {


    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // The prefab is loaded once here, and CreateTopItem clones it from the object pool for
        // every popup.
        ExpItem = Module.LoadGameObject("AddGoodsItem");
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        foreach (AddGoodsItem t in topQueue2)
        {
            ObjectPoolManager.DestroyPooled(t.gameObject);
        }
        topQueue2.Clear();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.Type)
        {
            case SteinUIWidgetType.UiContainer:
                mExpContainer = widget as SUIContainerWidget;
                break;
        }
    }

    public void PopItem(object param)
    {
        try
        {
            // Entries whose instance id no longer resolves to an item cell are skipped. If an
            // exception stops the loop, the list is still cleared below, so the remaining entries
            // are dropped.
            for (int i = 0; i < GetGoods.GetInstance().mList.Count; i++)
            {
                ItemCell itemCell = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemCellById(GetGoods.GetInstance().mList[i].mInstanceID);

                if (itemCell != null)
                {
                    //判断背包里是否有该物品
                    CreateTopItem(GetGoods.GetInstance().mList[i]);
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }

        GetGoods.GetInstance().mList.Clear();
    }

    void CreateTopItem(AddGoods data)
    {
        if (data == null)
        {
            return;
        }

        GameObject go = ObjectPoolManager.CreatePooled(ExpItem, Vector3.zero, Quaternion.identity);
        AddGoodsItem component = SteinGeneralUtils.EnsureComponent<AddGoodsItem>(go);
        component.OnCreate();
        component.OnItemEvent += DispatchItemEvent;
        // Each popup is parented under the container widget, so that widget must be assembled
        // before PopItem runs.
        go.transform.parent = mExpContainer.widgetGo.transform;
        go.transform.localScale = Vector3.one;
        component.SetContent(data);

        // The item is created hidden; Update activates it and starts its animation when its turn
        // comes.
        NGUITools.SetActive(component.gameObject, false);

        topQueue.Enqueue(component);
        topQueue2.Enqueue(component);
    }

    private void DispatchItemEvent(int eventOp, ASUIItemBase item)
    {
        // Unsubscribing before pooling matters because CreateTopItem subscribes again when the
        // object is reused, which would otherwise leave it with two subscriptions.
        item.OnItemEvent -= DispatchItemEvent;
        ObjectPoolManager.DestroyPooled(item.gameObject);
    }

    void Update()
    {
        time -= Time.deltaTime;
        if (topQueue != null && topQueue.Count > 0)
        {
            if (time <= 0)
            {
                AddGoodsItem addGoods = topQueue.Dequeue();
                if (addGoods != null)
                {
                    NGUITools.SetActive(addGoods.gameObject, true);
                    addGoods.PlayUIAnim();
                }
                // With three queued items, reveals happen at about 0, 1.2 and 2.4 s, and the
                // window closes at about 3.6 s, once the timer runs out with the queue empty.
                time = LAST_TOP_INTERVAL_TIME;
            }
        }
        else
        {
            if (time <= 0)
            {
                CloseUI();
            }
        }
    }

    public override void OnStop(object param = null)
    {

    }

    void CloseUI()
    {
        // If goods were added to GetGoods while this window was showing, UI 0 of the module is
        // opened again, which runs OnStart and PopItem on the new entries.
        SelfClose();
        if (GetGoods.GetInstance().mList.Count > 0)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAddExp.MODULE_ID, 0);
        }
    }



    public override string DefaultLayer
    {
        get { return "main"; }
    }


    public override string Displayer
    {
        get { return "Guide"; }
    }
}
