/*
 * Queues floating text messages for two screen areas and releases them one at a time. PopItem
 * takes a pooled copy of the matching prefab, fills it, hides it and puts it in that area's queue.
 * Update shows at most one item per queue per frame and spaces them more than 0.1 s apart in real
 * time. When an item's animation ends, its item event returns it to the object pool.
 */
using UnityEngine;
using System.Collections.Generic;

public class PopupTextUI : ASteinUIBase
{

    public enum PopupTextType
    {
        //屏幕上方飘出
        Top,
        //屏幕右下角飘出
        RightBottom
    }

    public class PopupItemData
    {
        public PopupTextType type;
        public string text;
    }

    private GameObject topRoot;

    private GameObject rightBottomRoot;

    PopupTextTemplate topPrefab;
    PopupTextTemplate rightBottomPrefab;

    /// <summary>
    /// Hidden items waiting to be shown, one queue per screen area. Each queue is drained
    /// independently by Update.
    /// </summary>
    private Queue<PopupTextTemplate> topQueue = new Queue<PopupTextTemplate>();
    private Queue<PopupTextTemplate> rbQueue = new Queue<PopupTextTemplate>();

    /// <summary>
    /// Real time at which each area last showed an item; starting at 0, the first item appears once
    /// RealTime.time passes 0.1.
    /// </summary>
    private float lastTopPopTime = 0;
    private float lastRightBottomPopTime = 0;

    private const float LAST_TOP_INTERVAL_TIME = 0.1f;
    private const float LAST_RIGHT_BOTTOM_INTERVAL_TIME = 0.1f;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type)
        {
            case SteinUIWidgetType.NguiWidget:
                {
                    // The two anchor roots are found by GameObject name, so the widget names "top"
                    // and "right_bottom" must match exactly.
                    switch (widget.widgetGo.name)
                    {
                        case "top":
                            topRoot = widget.widgetGo;
                            break;
                        case "right_bottom":
                            rightBottomRoot = widget.widgetGo;
                            break;
                    }
                    break;
                };
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Both prefabs are loaded once here. Every popup is a pooled instance of one of them.
        topPrefab = SteinGeneralUtils.EnsureComponent<PopupTextTemplate>(Module.LoadGameObject("pop_up_top_item"));
        rightBottomPrefab = SteinGeneralUtils.EnsureComponent<PopupTextTemplate>(Module.LoadGameObject("pop_up_right_tottom_item"));
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {

    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStop(object param = null)
    {
    }


    /// <summary>
    /// param must be a PopupItemData; any other object becomes null and reading its type throws.
    /// Any type other than Top goes to the right-bottom queue.
    /// </summary>
    public void PopItem(object param) {
        PopupItemData data = param as PopupItemData;
        if (data.type == PopupTextType.Top)
        {
            CreateTopItem(data);
        }
        else {
            CreateRightBottomItem(data);
        }
    }

    private void CreateTopItem(PopupItemData data) {
        GameObject  item = ObjectPoolManager.CreatePooled(topPrefab.gameObject, Vector3.zero, Quaternion.identity, null);
        PopupTextTemplate ptt = item.GetComponent<PopupTextTemplate>();
        ptt.OnCreate();
        // Subscribes each time an item is taken from the pool. DispatchItemEvent removes the
        // subscription, which keeps a reused item from holding more than one handler.
        ptt.OnItemEvent += DispatchItemEvent;
        ptt.transform.parent = topRoot.transform;
        ptt.transform.position = Vector3.zero;
        ptt.SetContent(data);
        // The item stays hidden until Update dequeues it, so several calls in the same frame are
        // shown one after another instead of all at once.
        NGUITools.SetActive(ptt.gameObject, false);
        topQueue.Enqueue(ptt);
    }

    private void CreateRightBottomItem(PopupItemData data) {
        PopupTextTemplate ptt = ObjectPoolManager.CreatePooled(rightBottomPrefab.gameObject, Vector3.zero, Quaternion.identity, null).GetComponent<PopupTextTemplate>();
        ptt.OnCreate();
        ptt.OnItemEvent += DispatchItemEvent;
        ptt.transform.parent = rightBottomRoot.transform;
        ptt.transform.position = Vector3.zero;
        ptt.SetContent(data);
        NGUITools.SetActive(ptt.gameObject, false);
        rbQueue.Enqueue(ptt);
    }

    /// <summary>
    /// Runs when an item's animation finishes. It unsubscribes the item and hands it back to the
    /// pool for reuse by the next Create call.
    /// </summary>
    void DispatchItemEvent(int eventOp, ASUIItemBase item)
    {
        item.OnItemEvent -= DispatchItemEvent;
        ObjectPoolManager.DestroyPooled(item.gameObject);
    }

    void Update()
    {
        // Example: if three top items are queued at once and the first shows at t = 5.00, the next
        // shows on the first frame after 5.10, and the third on the first frame at least 0.1 s
        // after that.
        if (topQueue.Count > 0 && RealTime.time > lastTopPopTime + LAST_TOP_INTERVAL_TIME)
        {
            PopupTextTemplate ptt = topQueue.Dequeue();
            NGUITools.SetActive(ptt.gameObject, true);
            lastTopPopTime = RealTime.time;
            ptt.PlayAnim();
        }
        if (rbQueue.Count > 0 && RealTime.time > lastRightBottomPopTime + LAST_RIGHT_BOTTOM_INTERVAL_TIME)
        {
            PopupTextTemplate ptt = rbQueue.Dequeue();
            NGUITools.SetActive(ptt.gameObject, true);
            lastRightBottomPopTime = RealTime.time;
            ptt.PlayAnim();
        }
    }
}
