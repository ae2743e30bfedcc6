/*
 * Form dialog for an unexpected-input notify message, showing a title, text and one
 * UnexceptionItem row per input. ManualAssembleUI sets the row prefab, and OnStart stores the
 * message and fills the table. The close button is shown only when the message allows manual
 * closing. OnClickCommit collects each row's value into the reply and sends it to the game server
 * with the message id.
 */
using UnityEngine;
using Albenor;
using ProtoBase;
using Albenor.Commons.Network;


public class UnexceptionUI : ASteinUIBase
{
    private UILabel mTitleLabel;
    private UILabel mContentLabel;
    private GameObject mCloseBtn;
    private ContainerWidget mTable;
    /// <summary>
    /// Stored by OnStart and read by both SetDesContent and OnClickCommit.
    /// </summary>
    private C0017_UnexpectedNotifyMessage mMsg;

    #region widget 装配
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Title":
                mTitleLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Content":
                mContentLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CloseBtn":
                mCloseBtn = widget.widgetGo;
                break;
            case "Table":
                mTable = widget as ContainerWidget;
                break;
        }
    }
    #endregion

    public override string DefaultLayer
    {
        get
        {
            // The layer is given as the literal "main" rather than an XBModuleDefine constant.
            return "main";
        }
    }
    public override string Displayer
    {
        get
        {
            return UIDisplayer.Main;
        }
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.Scale;
        }
    }

    public override void OnStart(object param = null)
    {
        mMsg = param as C0017_UnexpectedNotifyMessage;
        SetDesContent();
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public void SetDesContent()
    {
        mTitleLabel.text = mMsg.title; 
        mContentLabel.text = CommonTools.General + mMsg.context;
        mCloseBtn.SetActive(mMsg.canManualClose);

        // Clearing, then setting the contents, then repositioning rebuilds the rows for this
        // message, one per entry in inputs.
        mTable.container.Clear();
        mTable.SetContents(mMsg.inputs.ToArray());
        mTable.container.Reposition();
    }

    public override void OnStop(object param = null)
    {

    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // The row prefab is loaded by the "UnexceptionItem" key with an UnexceptionItem component
        // ensured on it.
        UnexceptionItem unexceptionItem = Module.LoadGameObject("UnexceptionItem").EnsureComponent<UnexceptionItem>();
        mTable.SetPrefab(unexceptionItem);
    }

    public void OnClickCommit()
    {
        C0018_UnexpectedReplyReqMessage msg = new C0018_UnexpectedReplyReqMessage();
        msg.id = mMsg.id;
        // Row i's value goes into data when i is 0, and into data1 to data4 when i is 1 to 4. From
        // the sixth row on, no value is placed in the message.
        for (int i=0; i<mMsg.inputs.Count;++i)
        {
            UnexceptionItem item = mTable.container.GetItem( i) as UnexceptionItem;
            // A row missing from the container ends the loop, and the fields for it and later rows
            // stay unset.
            if (item == null)
                break;
            switch (i)
            {
                case 0:
                    msg.data = item.GetValue();
                    break;
                case 1:
                    msg.data1 = item.GetValue();
                    break;
                case 2:
                    msg.data2 = item.GetValue();
                    break;
                case 3:
                    msg.data3 = item.GetValue();
                    break;
                case 4:
                    msg.data4 = item.GetValue();
                    break;
            }
        }
        // The reply notification is fetched by the number 18, filled with the message and sent.
        // The dialog stays open, and only OnClickClose closes it.
        Notification request = GameServerHelper.GetInstance().GetMessage(18);
        request.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(request);
    }

    public void OnClickClose()
    {
        SelfClose();
    }
}
