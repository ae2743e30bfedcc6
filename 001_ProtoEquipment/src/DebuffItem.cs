/*
 * Shows one timed debuff as a name, a draining bar and the remaining seconds. It refreshes through
 * the frame updater while it is in a container and hides its parts when the time runs out.
 */
using UnityEngine;

public class DebuffItem : ASUIItemBase,IHFUpdateListener
{
    UILabel mBuffName;
    UIProgressBar mBuffBar;
    UILabel mBuffTime;
    GameBuff mBuff;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "BuffName":
                {
                    mBuffName = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "BuffBar":
                {
                    mBuffBar = widget.widgetGo.GetComponent<UIProgressBar>();
                    break;
                }
            case "BuffTime":
                {
                    mBuffTime = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            default:
                break;
        }
    }

    public override void OnAdd()
    {
        base.OnAdd();
        // Registration follows the item's life in the container; OnRemove and OnDestroy both
        // unregister, so a destroyed item stops receiving updates.
        SDevidedUpdater.AddUpdateListener(this);

    }

    public override void OnRemove()
    {
        base.OnRemove();
        SDevidedUpdater.RemoveUpdateListener(this);
    }

    void OnDestroy()
    {
        SDevidedUpdater.RemoveUpdateListener(this);
    }

    public override void SetContentImpl(object content)
    {
        mBuff = content as GameBuff;
        // Parts hidden by an earlier expiry are turned back on when the item is given new content.
        mBuffName.gameObject.SetActive(true);
        mBuffBar.gameObject.SetActive(true);
        mBuffTime.gameObject.SetActive(true);
        mBuffName.text = mBuff.buffName;
        // Remaining seconds are the buff's remaining time at the snapshot minus the real time
        // elapsed since then: remainTime 5, remainCurTime 100, now 102 gives 3.
        float time = mBuff.remainTime - (Time.realtimeSinceStartup - mBuff.remainCurTime);
        // persistTime is divided by 1000 to compare with seconds, so 3 left of a persistTime of
        // 10000 gives a bar of 0.3 and the text "3.0".
        mBuffBar.value = time / (mBuff.persistTime / 1000f);
        mBuffTime.text = time.ToString("F1");
    }

    public virtual void FrameUpdate(float deltaTime)
    {
        float time = mBuff.remainTime - (Time.realtimeSinceStartup - mBuff.remainCurTime);
        // After expiry the item stays registered and keeps hiding its parts on each update until
        // it is removed.
        if (time > 0f)
        {
            mBuffBar.value = time / (mBuff.persistTime / 1000f);
            mBuffTime.text = time.ToString("F1");
        }
        else
        {
            mBuffName.gameObject.SetActive(false);
            mBuffBar.gameObject.SetActive(false);
            mBuffTime.gameObject.SetActive(false);
        }
    }
}
