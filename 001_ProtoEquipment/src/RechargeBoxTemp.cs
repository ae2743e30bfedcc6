/*
 * Marks one target on the recharge progress bar, labelled with the target's required schedule. It
 * shows a focus and a particle effect while the target is waiting to be claimed.
 * OperatingRechargeUI positions it along the bar with Refresh and clears its focus with
 * RefreshGetted after a claim.
 */
using UnityEngine;
using Albenor;
using Albenor.Commons.Network;

public class RechargeBoxTemp : ASUIItemBase
{
    /// <summary>
    /// The toggle is disabled once it is bound, so clicks do nothing.
    /// </summary>
    UIToggle mBtn;
    GameObject mFocus;
    UILabel mValueLabel;
    /// <summary>
    /// Created lazily in SetContentImpl, reused on later refreshes, and terminated and dropped in
    /// OnRemove.
    /// </summary>
    ParticleEffectProxy mEffect;
    public ProtoMarket.MarketTargetItem mTarget;

    int mValue;


    public RechargeBoxTemp()
    {

    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {

        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Btn":
                mBtn = widget.widgetGo.GetComponent<UIToggle>();
                mBtn.enabled = false;
                break;
            case "FOCUS":
                mFocus = widget.widgetGo;
                break;
            case "VALUE":
                mValueLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void OnRemove()
    {
        base.OnRemove();
        if (null != mEffect)
        {
            mEffect.Terminate();
            mEffect = null;
        }
    }

    /// <summary>
    /// The focus is shown only for TOBE_RECEIVED. Any other status hides it and returns before the
    /// effect is touched.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        mTarget = content as ProtoMarket.MarketTargetItem;
        mValue = mTarget.requireSchedule;
        mValueLabel.text = mValue.ToString();

        mFocus.SetActive(mTarget.recvStatus== ProtoMarket.ActivityRecvStatus.TOBE_RECEIVED);
        if (mTarget.recvStatus != ProtoMarket.ActivityRecvStatus.TOBE_RECEIVED)
        {
            return;
        }
        if (mEffect == null)
        {
            mEffect = new ParticleEffectProxy(mFocus);
        }
        mEffect.SetAttachToPanel(true);
        mEffect.SetScale(1.0f);
        mEffect.Play(26268.ToString(), false);
    }

    /// <summary>
    /// Sets local x to width × (id + 1) / max with integer math and keeps y and z; width 600, max 4
    /// and id 1 give 300. The cur parameter is not read.
    /// </summary>
    public void Refresh(int cur, int max, int width)
    {
        base.gameObject.transform.localPosition = new Vector3(width * (id + 1) / max, base.gameObject.transform.localPosition.y, base.gameObject.transform.localPosition.z);
    }

    /// <summary>
    /// Changes the shared target's status to RECEIVED as well as hiding the focus.
    /// </summary>
    public void RefreshGetted()
    {
        mTarget.recvStatus = ProtoMarket.ActivityRecvStatus.RECEIVED;
        mFocus.SetActive(false);
    }
}
