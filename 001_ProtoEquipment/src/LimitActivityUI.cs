/*
 * Full-screen market activity window built from the 2810 market list response passed to OnStart.
 * ManualAssembleUI sets the tab prefab. OnOpenComplete then creates one tab per market entry and
 * selects the one matching selectId, or the first tab, which sends its detail request.
 * RefreshInfo, ClearRed and Load3DCharacter later update the banner, red dots and character
 * preview. Opening hides the common UI and opens the chat module with argument 7; OnStop reverses
 * both and may report a close event to the server.
 */
using Albenor.Commons;
using System.IO;
using UnityEngine;
using System.Xml.Serialization;

public class LimitActivityUI : ASteinUIBase
{
    private ContainerWidget mContain;
    private ProtoMarket.C2810_MarketListRespMessage mMsg2810;
    private CommonCurrencyHelper currencyHelper;

    private UITexture modelTexture;
    private UIRenderPreviewModel txChar = null;

    private Transform mDescBg;
    private GameObject mRedSprite;

    private UILabel mDesc;
    private UILabel mTime;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "BtnContain":
                mContain = widget as ContainerWidget;         
                break;
        case "model_texture":
                modelTexture = widget.widgetGo.GetComponent<UITexture>();
                break;
            case "HeadIcon":
                mDescBg = widget.widgetGo.transform;
                break;
            case "Desc":
                mDesc = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Time":
                mTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RedSprite":
                mRedSprite = widget.widgetGo;
                break;
            case "money_component":
                // The currency helper is added as a component rather than looked up, and OnStart
                // initialises it only if this case ran.
                currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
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
        get
        {
            return "Main";          
        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override void OnStart(object param = null)
    {
        // The response is kept for OnOpenComplete and OnStop, which both read its fields directly.
        this.mMsg2810 = param as ProtoMarket.C2810_MarketListRespMessage;

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7);
        CommonTools.ShowOrHideUI(false);

        if (currencyHelper != null)
        {
            currencyHelper.Init();
        }
    }

    public override void OnStop(object param = null)
    {
        // Clearing the container drops the tabs built in OnOpenComplete, so a reopen starts empty.
        mContain.container.Clear();

        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7);
        CommonTools.ShowOrHideUI(true);
        // The close event is sent as message 11 only when the response carries a non-empty
        // closeEvent string.
        if (!string.IsNullOrEmpty(this.mMsg2810.closeEvent))
        {
            ProtoBase.C0011_RoleEventReportReqMessage request = new ProtoBase.C0011_RoleEventReportReqMessage();
            request.eventId = this.mMsg2810.closeEvent;
            Albenor.Commons.Network.Notification msg = GameServerHelper.GetInstance().GetMessage(11);
            msg.SetData(request);
            GameServerHelper.GetInstance().SendMessage(msg);
        }


    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.POPWINDOW;
        }
    }
    public override void OnOpenBegin()
    {

    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        LimitActivityTabItem prefab = SteinGeneralUtils.EnsureComponent<LimitActivityTabItem>(Module.LoadGameObject("LimitActivityTab"));
        // The prefab must be set before OnOpenComplete calls SetContents, which creates the tabs
        // from it.
        this.mContain.SetPrefab(prefab);

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        mContain.SetContents(mMsg2810.marketList.ToArray());
        bool isFind = false;
        // Tabs are matched by marketId. Setting the toggle value marks the tab, and OnClickSelect
        // sends the detail request; breaking on the first match keeps it to one request.
        for (int i = 0; i < this.mContain.container.Count; i++)
        {
			LimitActivityTabItem item = this.mContain.container.GetItem(i) as LimitActivityTabItem;
            if (item.mMenu.marketId == mMsg2810.selectId)
            {
                item.mBGBtn.value = true;
                item.OnClickSelect();
                isFind = true;
                break;
            }
        }
        // When selectId matches no tab, the first tab is chosen: selectId 0 with tabs 101 and 102
        // selects tab 101. This requires at least one tab.
        if (!isFind)
        {
            LimitActivityTabItem item = this.mContain.container.GetItem(0) as LimitActivityTabItem;
            item.mBGBtn.value = true;
            item.OnClickSelect();
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        // Releasing the preview unit and resetting the reference makes a later Load3DCharacter
        // create a fresh one.
        if (txChar != null)
        {
            UIRenderTextureMngr.Instance().RemoveUnit(txChar);
            txChar = null;
        }
    }
    public void OnClickClose()
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, 20);
        SelfClose();
    }

    public void ClearRed(object param)
    {
        if (param == null)
            return;
        // The param is unboxed as an int marketId, and only the first tab with that id has its
        // point hidden.
        int marketid = (int)param;
        for (int i = 0; i < this.mContain.container.Count; i++)
        {
            LimitActivityTabItem item = this.mContain.container.GetItem(i) as LimitActivityTabItem;
            if (item.mMenu.marketId == marketid)
            {
                NGUITools.SetActive(item.mPoint, false);
                break;
            }
        }
    }

    public void Load3DCharacter(ProtoCommon.ShapeItem pItem)
    {
        // A null shape clears the texture but keeps any existing preview unit.
        if (pItem == null)
        {
            modelTexture.mainTexture = null;
            return;
        }
        SpriteProtoData data = SpriteProtoData.Create(pItem.bipId.ToString(), pItem.items, false);
        // The first call creates the render unit, plays idle, shifts the model and gives its
        // camera a perspective view with a 50 degree field of view. Later calls only change the
        // model's look on the same unit.
        if (txChar == null)
        {
            txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
            txChar.Enable();
            txChar.model.AnimIdle();
            // Subtracting (0, -0.2, 47) raises the model by 0.2 and moves it 47 units back along
            // z.
            txChar.model.transform.position -= new Vector3(0, -0.2f, 47);
            RenderTextureUnit camera = RenderTextureMngr.Instance().Get(txChar.Name);
            camera.camera.orthographic = false;
            camera.camera.fieldOfView = 50;
        }
        else
        {
            txChar.model.ChangeView(data.bipResName, data.bodypartDic);
        }
        modelTexture.mainTexture = txChar.texture;
        // scale is a percentage, so 150 gives 1.5; 0 counts as unset and gives 1.
        if (pItem.scale != 0)
        {
            txChar.model.SetModelScale(pItem.scale / 100f);
        }
        else
        {
            txChar.model.SetModelScale(1);
        }
    }

    public void RefreshInfo(object param)
    {
        if (param == null)
        {
            NGUITools.SetActive(mDescBg.gameObject, false);
            NGUITools.SetActive(mRedSprite, false);
            return;
        }
        var menu = param as ProtoMarket.MarketBaseItem;
        var bRed = false;
        // The red sprite shows only for market types 27 and 32.
        switch (menu.marketType)
        {
            case 27:
            case 32:
                bRed = true;
                break;
            default:
                break;
        }
        NGUITools.SetActive(mRedSprite, bRed);

        // A banner id of 0 or less hides the banner block and leaves the desc and time labels as
        // they were.
        if(menu.bannerImage <= 0)
        {
            NGUITools.SetActive(mDescBg.gameObject, false);
            return;
        }
        NGUITools.SetActive(mDescBg.gameObject, true);
        // The sprite name is the banner number as text, so 12 becomes "12".
        mDescBg.GetComponent<UISprite>().spriteName = menu.bannerImage.ToString();
        mDesc.text = menu.desc;
        mTime.text = menu.times;
    }

}
