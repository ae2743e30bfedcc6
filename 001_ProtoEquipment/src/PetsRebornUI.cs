/*
 * Shows a confirmation popup for one immortal instance, in either a rebirth mode or a resolve mode
 * chosen by the type of the parameter passed to OnStart. OnPostWidgetAssemble caches labels,
 * buttons and the reward grid by GameObject name, so it must run for every widget before OnStart
 * uses those fields. OnStart fills the title, intro and reward grid from the server's view
 * response, and lays out two or three buttons depending on whether a token cost is present. It
 * then binds the confirm buttons to the handlers for that mode. Each confirm handler sends request
 * 1366 or 1368 with type 0 or 1 for the stored instanceId and closes the popup.
 */
using System.Collections.Generic;
using Albenor.Commons.Network;
using UnityEngine;

public class PetsRebornUI : ASteinUIBase
{
    private ContainerWidget mGainGrid;
    private GameObject mClose;
    private GameObject mCancel;
    private GameObject mReborn;
    private GameObject mReborn2;
    private UILabel mTile;
    private UILabel mRebornLabel;
    private UILabel mReborn2Label;
    private UILabel mTittle;
    private UILabel mIntro;

    private UILabel mTokenLabel;
    private UISprite mTokenIcon;

    /// <summary>
    /// Holds the rebirth view response between OnStart and the click handlers, which read its
    /// instanceId; null when the popup was opened in resolve mode.
    /// </summary>
    private ProtoImmortal.C1365_ImmortalRebirthViewRespMessage mMsg1365;
    /// <summary>
    /// Holds the resolve view response for OnReborn3Click and OnReborn4Click; only assigned when
    /// the parameter is not a rebirth view.
    /// </summary>
    private ProtoImmortal.C1367_ImmortalResolveViewRespMessage mMsg1367;   

    private static Dictionary<string, int> bbx;



    public PetsRebornUI()
        : base()
    {
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
		
        // Routing is by exact GameObject name from the assembled prefab; any name not listed here
        // is ignored, leaving its field unset.
        switch (widget.widgetGo.name)
        {
            case "Tile":
                mTile = widget.widgetGo.GetComponent<UILabel>();
                break;
			
			case "Tittle":
                mTittle = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Intro":
                mIntro = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Close":
                mClose = widget.widgetGo;
                // Close and Cancel get their handlers once here, while Reborn and Reborn2 are
                // bound in OnStart because their target depends on the mode.
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;

                break;
            case "Reborn":
                mReborn = widget.widgetGo;
                // Keeps the child "Label" so OnStart can retitle the button differently in rebirth
                // and resolve modes.
                mRebornLabel = widget.widgetGo.transform.Find("Label").GetComponent<UILabel>();
                break;
            case "Cancel":
                mCancel = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCancleClick;
                break;
            case "Reborn2":
                mReborn2 = widget.widgetGo;
                mReborn2Label = widget.widgetGo.transform.Find("Label").GetComponent<UILabel>();                
                break;
            case "GainGrid":
                mGainGrid = widget as ContainerWidget;
                // The grid needs its cell prefab before SetContents is called in OnStart;
                // EnsureComponent guarantees the loaded GOODS_ITEM object carries FellowGoodsItem.
                FellowGoodsItem prefab = Module.LoadGameObject("GOODS_ITEM").EnsureComponent<FellowGoodsItem>();
                mGainGrid.SetPrefab(prefab);
                break;

            case "Token":
                mTokenLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "TokenIcon":
                mTokenIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        // The "as" cast yields null both for a null parameter and for any other message type, and
        // either case falls through to the resolve branch below.
        mMsg1365 = param as ProtoImmortal.C1365_ImmortalRebirthViewRespMessage;
        if(mMsg1365 != null)
        {
            mTile.text = ManualLangCommon.GetString(95274);
            // Expects the instance to already be in the manager's list, since the result's id is
            // read directly to look up its base data.
            ProtoImmortal.ImmortalItem iteView = PetsManager.GetInst().MImmortaleList.Find(o => { return o.instanceId == mMsg1365.instanceId; });
            ProtoImmortal.ImmortalBaseItem baseView = PetsManager.GetInst().GetInternBase(iteView.id);
            // The quality colour prefix is closed by "[-]", NGUI's end-of-colour tag, so only the
            // name is tinted before it is inserted into the localized format.
            mTittle.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(862), CommonTools.GetColorByQuality(baseView.quality) + baseView.name + "[-]");

            mIntro.text = CommonTools.General_Black + mMsg1365.info; 

            // Clearing first stops cells from an earlier opening staying on screen; when liteItem
            // is null the grid is left empty.
            mGainGrid.container.Clear();
            if (mMsg1365.liteItem != null)
            {
                List<ItemCell> cellList = CommonTools.GetItemCell(mMsg1365.liteItem);
                mGainGrid.SetContents(cellList.ToArray());
                mGainGrid.container.Reposition();
            }
            
            // With no token cost, or a count of zero or less, only two buttons show, placed at x =
            // -160 (Cancel) and x = 160 (Reborn). Otherwise three show at -200, 0 and 200, and the
            // token count and icon are shown.
            if (mMsg1365.tokenItem == null || mMsg1365.tokenItem.num <= 0)
            {
                mReborn2.SetActive(false);
                mReborn.transform.localPosition = new Vector3(160, mReborn.transform.localPosition.y, mReborn.transform.localPosition.z);
                mCancel.transform.localPosition = new Vector3(-160, mCancel.transform.localPosition.y, mCancel.transform.localPosition.z);
                mTokenLabel.gameObject.SetActive(false);
            }
            else
            {
                mReborn2.SetActive(true);
                mReborn2.transform.localPosition = new Vector3(200, mReborn2.transform.localPosition.y, mReborn2.transform.localPosition.z);
                mReborn.transform.localPosition = new Vector3(0, mReborn.transform.localPosition.y, mReborn.transform.localPosition.z);
                mCancel.transform.localPosition = new Vector3(-200, mCancel.transform.localPosition.y, mCancel.transform.localPosition.z);
                mTokenLabel.gameObject.SetActive(true);
                // Appending the int to the colour prefix string converts it by string
                // concatenation, for example a count of 5 becomes the prefix followed by "5".
                mTokenLabel.text = CommonTools.General_Black + mMsg1365.tokenItem.num;
                mTokenIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(mMsg1365.tokenItem.type); 
            }

            // Assigning onClick replaces any earlier delegate, so reopening the popup in the other
            // mode rebinds the same buttons rather than stacking handlers.
            UIEventListener.Get(mReborn).onClick = OnRebornClick;
            mRebornLabel.text = ManualLangCommon.GetString(73012);
            UIEventListener.Get(mReborn2).onClick = OnReborn2Click;
            mReborn2Label.text = ManualLangCommon.GetString(73125);
        }
        else
        {
            // The parameter must be the resolve view here; any other type leaves mMsg1367 null,
            // and reading its instanceId on the next lines fails.
            mMsg1367 = param as ProtoImmortal.C1367_ImmortalResolveViewRespMessage;
            mTile.text = ManualLangCommon.GetString(95275);
            ProtoImmortal.ImmortalItem iteView = PetsManager.GetInst().MImmortaleList.Find(o => { return o.instanceId == mMsg1367.instanceId; });
            ProtoImmortal.ImmortalBaseItem baseView = PetsManager.GetInst().GetInternBase(iteView.id);
            mTittle.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(95283), CommonTools.GetColorByQuality(baseView.quality) + baseView.name + "[-]");

            mIntro.text = CommonTools.General_Black + mMsg1367.info;

            mGainGrid.container.Clear();
            if (mMsg1367.liteItem != null)
            {
                List<ItemCell> cellList = CommonTools.GetItemCell(mMsg1367.liteItem);
                mGainGrid.SetContents(cellList.ToArray());
                mGainGrid.container.Reposition();
            }

            // Same two-or-three-button layout rule as the rebirth branch, driven by the resolve
            // message's token item.
            if (mMsg1367.tokenItem == null || mMsg1367.tokenItem.num <= 0)
            {
                mReborn2.SetActive(false);
                mReborn.transform.localPosition = new Vector3(160, mReborn.transform.localPosition.y, mReborn.transform.localPosition.z);
                mCancel.transform.localPosition = new Vector3(-160, mCancel.transform.localPosition.y, mCancel.transform.localPosition.z);
                mTokenLabel.gameObject.SetActive(false);
            }
            else
            {
                mReborn2.SetActive(true);
                mReborn2.transform.localPosition = new Vector3(200, mReborn2.transform.localPosition.y, mReborn2.transform.localPosition.z);
                mReborn.transform.localPosition = new Vector3(0, mReborn.transform.localPosition.y, mReborn.transform.localPosition.z);
                mCancel.transform.localPosition = new Vector3(-200, mCancel.transform.localPosition.y, mCancel.transform.localPosition.z);
                mTokenLabel.gameObject.SetActive(true);
                mTokenLabel.text = CommonTools.General_Black + mMsg1367.tokenItem.num;
                mTokenIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(mMsg1367.tokenItem.type);
            }

            // In resolve mode the same two buttons route to the resolve handlers and receive
            // resolve captions.
            UIEventListener.Get(mReborn).onClick = OnReborn3Click;
            mRebornLabel.text = ManualLangCommon.GetString(95272);
            UIEventListener.Get(mReborn2).onClick = OnReborn4Click;
            mReborn2Label.text = ManualLangCommon.GetString(95273);
        }


    }

    public override void OnOpenBegin()
    {
        
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnStop(object param = null)
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    /// <summary>
    /// Names the layer and displayer the base UI framework uses to place this popup.
    /// </summary>
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public virtual UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.POP_OPEN; }
    }

    public void OnCloseClick(GameObject pObj)
    {
        SelfClose();
    }

    /// <summary>
    /// Sends the rebirth request with type 0 for the instance shown in OnStart, then closes at once
    /// without waiting for the server's reply.
    /// </summary>
    public void OnRebornClick(GameObject pObj)
    {
        ProtoImmortal.C1366_ImmortalRebirthReqMessage msg = new ProtoImmortal.C1366_ImmortalRebirthReqMessage();
        msg.instanceId = mMsg1365.instanceId;
        msg.type = 0;
        // The notification is fetched by the same id as the request type so that the attached data
        // matches the message id being sent.
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1366);
        notification.SetData<ProtoImmortal.C1366_ImmortalRebirthReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
        SelfClose();
    }

    /// <summary>
    /// Only reachable through Reborn2, which OnStart shows only when the token count is positive;
    /// it sends type 1 instead of type 0.
    /// </summary>
    public void OnReborn2Click(GameObject pObj)
    {
        ProtoImmortal.C1366_ImmortalRebirthReqMessage msg = new ProtoImmortal.C1366_ImmortalRebirthReqMessage();
        msg.instanceId = mMsg1365.instanceId;
        msg.type = 1;
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1366);
        notification.SetData<ProtoImmortal.C1366_ImmortalRebirthReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
        SelfClose();
    }

    /// <summary>
    /// Cancel just closes the popup, exactly like Close, and sends nothing.
    /// </summary>
    public void OnCancleClick(GameObject pObj)
    {
        SelfClose();
    }

    /// <summary>
    /// Resolve counterpart of OnRebornClick: request 1368, type 0, using the instanceId kept from
    /// the resolve view.
    /// </summary>
    public void OnReborn3Click(GameObject pObj)
    {
        ProtoImmortal.C1368_ImmortalResolveReqMessage msg = new ProtoImmortal.C1368_ImmortalResolveReqMessage();
        msg.instanceId = mMsg1367.instanceId;
        msg.type = 0;
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1368);
        notification.SetData<ProtoImmortal.C1368_ImmortalResolveReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
        SelfClose();

    }
    /// <summary>
    /// Resolve counterpart of OnReborn2Click, sending type 1; bound to Reborn2, which is visible
    /// only when a token cost exists.
    /// </summary>
    public void OnReborn4Click(GameObject pObj)
    {
        ProtoImmortal.C1368_ImmortalResolveReqMessage msg = new ProtoImmortal.C1368_ImmortalResolveReqMessage();
        msg.instanceId = mMsg1367.instanceId;
        msg.type = 1;
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(1368);
        notification.SetData<ProtoImmortal.C1368_ImmortalResolveReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
        SelfClose();
    }
    
}
