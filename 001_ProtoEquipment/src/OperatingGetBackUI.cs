/*
 * Shows the detail of one market bulletin, taken from a 2822 response passed in at start, with a
 * claim button or a claimed marker depending on the bulletin's status. OnStart stores the message
 * and OnOpenComplete draws it, so the message must arrive before the panel finishes opening.
 * Clicking claim sends a 2823 request for the bulletin's market id, and RefreshGetted switches the
 * panel to the claimed state. ParentUIIndex maps the bulletin's panel type to the operating UI
 * that BackBgUI returns to.
 */
using Albenor.Commons.Network;

using ProtoMarket;
using ProtoLogin;
using UnityEngine;


public class OperatingGetBackUI : ASteinUIBase
{
    private UILabel mGoldLabel;
    private UILabel mContent;

    private GameObject mGetBtn;
    private GameObject mGot;

    /// <summary>
    /// Set only in OnStart; OnOpenComplete and OnClickGet dereference it without a null check.
    /// </summary>
    private C2822_MarketBulletinDetailRespMessage mMsg2822;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Content":
                mContent = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GOLD":
                mGoldLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GET_BTN":
                mGetBtn = widget.widgetGo;
                break;
            case "GOT":
                mGot = widget.widgetGo;
                break;
        }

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

    public override void OnStart(object param = null)
    {
        mMsg2822 = param as C2822_MarketBulletinDetailRespMessage;
    }

    public override void OnStop(object param = null)
    {

    }

    /// <summary>
    /// Picks the parent UI from baseItem.panelType: 0 gives UI_MAIN, 2 gives 0, 3 gives
    /// UI_LIMIT_MAIN, 4 gives UI_MONTH_CARD and 5 gives UI_FRIEND_RECSLL. A missing message also
    /// gives UI_MAIN, while 1 or any other value gives UI_LIMIT_MAIN.
    /// </summary>
    public int ParentUIIndex
    {
        get
        {
            if (mMsg2822 == null || mMsg2822.baseItem == null)
                return XBModuleDefine.DefineOperating.UI_MAIN;
            switch (mMsg2822.baseItem.panelType)
            {
                case 0: return XBModuleDefine.DefineOperating.UI_MAIN;
                case 2: return 0;
                case 3: return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;
                case 4: return XBModuleDefine.DefineOperating.UI_MONTH_CARD;
                case 5: return XBModuleDefine.DefineOperating.UI_FRIEND_RECSLL;
            }
            return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;
        }
    }

    public override int[] BackBgUI
    {
        // The pair is the module id followed by the parent UI index within that module.
        get { return new int[] { XBModuleDefine.DefineOperating.MODULE_ID, ParentUIIndex }; }
    }

    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Status 1 shows the claim button and status 2 shows the claimed marker. Any other status
        // hides both.
        NGUITools.SetActive(mGetBtn, mMsg2822.status == 1);
        NGUITools.SetActive(mGot, mMsg2822.status == 2);

        mContent.text = CommonTools.General_Black + mMsg2822.content;
    }

    /// <summary>
    /// Only sends the request; the panel changes state when RefreshGetted is called.
    /// </summary>
    public void OnClickGet()
    {
        C2823_MarketOldUserReceiveReqMessage req = new C2823_MarketOldUserReceiveReqMessage();
        req.marketId = mMsg2822.baseItem.marketId;
        Notification msg = GameServerHelper.GetInstance().GetMessage(2823);
        msg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void RefreshGetted()
    {
        NGUITools.SetActive(mGetBtn, false);
        NGUITools.SetActive(mGot, true);
    }
}
