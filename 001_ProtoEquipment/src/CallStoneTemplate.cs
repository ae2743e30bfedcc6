/*
 * Renders one condition row inside a container list. SetContentImpl takes a CallCondItem, writes
 * its name and a current/goal counter, chooses which of three action widgets to show, and fills a
 * nested container with the reward cells. OnPostWidgetAssemble must run first, because it caches
 * the labels, the container and the button objects by widget name and wires the two click
 * handlers. Claiming is not done here: OnClickGet raises an item event that carries the condition
 * id for the owning list to handle, while OnClickGo sends request 1021 with the row's forward id
 * and closes a UI.
 */
using UnityEngine;
using ProtoCommon;
using ProtoMarket;

public class CallStoneTemplate : ASUIItemBase
{
    UILabel mDescLabel;
    UILabel mTimesLabel;
    ContainerWidget mContain;

    GameObject mGot;
    GameObject mGoBtn;
    GameObject mGetBtn;

    /// <summary>
    /// Set by SetContentImpl; SetBtn and both click handlers read it, so they need content to have
    /// been assigned first.
    /// </summary>
    public CallCondItem mItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Desc":
                mDescLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Times":
                mTimesLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "GetBtn":
                this.mGetBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.OnClickGet;
                break;
            case "GoBtn":
                this.mGoBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.OnClickGo;
                break;
            case "Got":
                mGot = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mItem = content as CallCondItem;
        mDescLabel.text = CommonTools.General_Black + mItem.name;
        // Reaching or passing the goal picks the first color tag, so 5/5 and 6/5 share one color
        // while 4/5 gets the other.
        if (mItem.curValue >= mItem.goalValue)
            mTimesLabel.text = "[106500]" + "<" + mItem.curValue + "/" + mItem.goalValue + ">";
        else
            mTimesLabel.text = "[ff0000]" + "<" + mItem.curValue + "/" + mItem.goalValue + ">";
        SetBtn(mItem.rewardState);
        _moduleId = XBModuleDefine.DefineOperating.MODULE_ID;
        OperatingGoods temp = OwnerModule.LoadGameObject("GOODS_ITEM").EnsureComponent<OperatingGoods>();
        mContain.SetPrefab(temp);
        mContain.SetContents(CommonTools.GetItemCell(mItem.reward).ToArray());
        mContain.container.Reposition();
    }

    /// <summary>
    /// State 0 shows only the go button, and only when the row has a nonzero forward id; state 1
    /// shows only the get button, state 2 only the got marker, and any other value hides all three.
    /// </summary>
    public void SetBtn(int rewardState)
    {
        if (rewardState == 0)
        {
            mGoBtn.SetActive(mItem.forwardId != 0);
            mGetBtn.SetActive(false);
            mGot.SetActive(false);
            return;
        }

        mGoBtn.SetActive(false);
        mGetBtn.SetActive(rewardState == 1);
        mGot.SetActive(rewardState == 2);
    }

    public void OnClickGet(GameObject pObj)
    {
        // The condition id travels as the event op, which CallStoneUI.ContainerItemEvent copies
        // into the claim request.
        this.InvokeItemEvent(mItem.condId);
    }

    public void OnClickGo(GameObject pObj)
    {
        // A zero forward id has no destination, and SetBtn hides the go button in that case as
        // well.
        if (mItem.forwardId == 0)
            return;

        ProtoProceed.C1021_ProceedGoReqMessage msg = new ProtoProceed.C1021_ProceedGoReqMessage();
        Albenor.Commons.Network.Notification n = GameServerHelper.GetInstance().GetMessage(1021);

        msg.goId = mItem.forwardId;
        n.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(n);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineCarnival.MODULE_ID, 3);
    }
}
