/*
 * Shows a particle effect wherever the screen is pressed, and keeps a copy of a dragged item over
 * the loading screen. OnPostWidgetAssemble caches the "node" and "widget" objects by name. Update
 * then uses them on each press: it maps the press into widget space, moves node there and replays
 * the effect through a proxy created on first use. RefreshDragItem is driven through
 * SceneLoadingModule. Given a controller, it clones that controller's drag item once and moves the
 * copy to the touch while that controller is being dragged. Given null, it destroys the copy.
 */
using UnityEngine;

public class FingerTouchUI : ASteinUIBase
{
    GameObject node;
    GameObject mPowerLabel;
    GameObject mWidget;

    float mPressTime;
    float oriBrightness;

    UIPanel mPanel;

    ParticleEffectProxy proxy;

    bool bPower = true;

    public override string DefaultLayer
    {
        get
        {
            return "upon_main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Guide";
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.data.type)
        {
            case SteinUIWidgetType.UiGameObject:
                switch (widget.widgetGo.name)
                {
                    case "node": node = widget.widgetGo; break;
                    case "power": mPowerLabel = widget.widgetGo; break;
                    case "widget": mWidget = widget.widgetGo; break;
                }
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        mPressTime = Time.realtimeSinceStartup;
        mPanel = transform.GetComponent<UIPanel>();
    }

    public override void OnOpenBegin()
    { }

    public override void OnStop(object param = null)
    { }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 pos = Input.mousePosition;

            // Maps screen pixels linearly onto the range from minus to plus the widget's local x.
            // Example: with widget x 640 and a screen 1280 wide, mouse x 0 gives -640, 640 gives 0
            // and 1280 gives 640. The y axis works the same way with the screen height.
            pos.x = pos.x * mWidget.transform.localPosition.x * 2 / Screen.width - mWidget.transform.localPosition.x;
            pos.y = pos.y * mWidget.transform.localPosition.y * 2 / Screen.height - mWidget.transform.localPosition.y;
            pos.z = 0f;
            node.transform.localPosition = pos;

            Play();
        }
    }

    void Play()
    {
        // The proxy is bound to node, so it plays wherever node was last moved. The render queue
        // is set only when the proxy is created.
        if (proxy == null)
        {
            proxy = new ParticleEffectProxy(node);
            proxy.SetRenderQueue(21050);
            proxy.Play("23285", false);
        }
        else
        {
            proxy.Play("23285", false);
        }
    }

    GameObject mDragItemTemplate;
    GameObject mDragItem;

    public void RefreshDragItem(ItemDragController pObj)
    {
        if (pObj == null)
        {
            if (mDragItem != null)
            {
                // Destroy is deferred to the end of the frame, so the copy is detached first to
                // take it out of the widget hierarchy at once.
                mDragItem.transform.parent = null;
                GameObject.Destroy(mDragItem);
            }
            mDragItem = null;
            mDragItemTemplate = null;

            return;
        }

        // Once a copy exists, calls from controllers with a different drag item are ignored until
        // a null call resets the template.
        if (mDragItemTemplate != null && pObj.mDragItem != mDragItemTemplate)
            return;

        if (mDragItem == null)
        {
            mDragItemTemplate = pObj.mDragItem;
            mDragItem = GameObject.Instantiate(mDragItemTemplate);

            // Every BoxCollider is removed from the copy, so the copy has no colliders that
            // touches can hit.
            var lBoxColliders = mDragItem.GetComponentsInChildren<BoxCollider>();
            for (int i = 0; i < lBoxColliders.Length; i++)
            {
                GameObject.Destroy(lBoxColliders[i]);
            }

            mDragItem.transform.parent = mWidget.transform;
            mDragItem.transform.localScale = Vector3.one * 1.5f;
        }

        // The copy follows the touch only while this controller's object is the one UICamera
        // reports as dragged.
        if (pObj.gameObject == UICamera.currentTouch.dragged)
        {
            mDragItem.transform.position = UICamera.lastWorldPosition;
        }
    }
}
