/*
 * Lets the player pick a travel duration and a carried item for the current baby, then sends a
 * travel request to the server. OnStart fills one clickable label per entry of BabyManager's
 * Travel1.travelHours, and each click stores that entry's index. The confirm button starts grayed
 * and without a collider, and is enabled only when BabyManager raises GoodBaby; SetGoodBaby
 * handles that event by copying the chosen item's id and count. The GoodBaby subscription lasts
 * from OnOpenComplete to OnCloseComplete. Confirming with a nonzero goodid sends message 1931,
 * updates the open main baby UI's wander label and closes the panel.
 */
using UnityEngine;
using ProtoChild;
using ProtoGoods;
using Albenor.Commons.Network;
public class BabyToPracticeUI : ASteinUIBase
{

    private GameObject mConfirmBtn;
    private GameObject mCancleBtn;
    private GameObject m_icon;
    private GameObject mGoodBtn;
    private UIIcon m_CarryGood;
    private UILabel m_Goodnum;
    private UISprite m_Frame;
    /// <summary>
    /// Index into Travel1.travelHours set by OnTransferClick; it stays 0 until a duration is
    /// clicked, so the first duration is sent by default.
    /// </summary>
    private int transfeinum = 0;
    /// <summary>
    /// Item id and count sent with the travel request; goodid 0 means no item is chosen, and
    /// OnConfirmClick then shows an alert instead of sending.
    /// </summary>
    public int goodid=0;
    public int goodnum=0;
    /// <summary>
    /// Caches widgets by GameObject name and wires their click handlers; OnStart and SetGoodBaby
    /// rely on these fields, so the widgets must exist under these names.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {

            case "Good":
                mGoodBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.OnGoodClick;
                break;
            case "Yes":
                mConfirmBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.OnConfirmClick;
                break;
            case "Close":
                mCancleBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = this.OnCloseClick;
                break;
            case "Icon":
                m_icon = widget.widgetGo;
                break;
            case "CarryGood":
                m_CarryGood = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Goodnum":
                m_Goodnum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Frame":
                m_Frame = widget.widgetGo.GetComponent<UISprite>();
                break;

        }
    }

    public override void OnStart(object param = null)
    {
        SetTransfer();
        // Confirm stays grayed and unclickable until SetGoodBaby runs after an item is chosen.
        ColorUtils.GraySprite(mConfirmBtn.GetComponent<UISprite>(), true);
        mConfirmBtn.GetComponent<Collider>().enabled = false;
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
        BabyManager.GetInst().GoodBaby += SetGoodBaby;
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        BabyManager.GetInst().GoodBaby -= SetGoodBaby;
    }
    public override void OnStop(object param = null)
    {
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

    //设置游历时间
    private void SetTransfer()
    {
        // Shows the item-select button and hides the carried-item icon, which is the no-item
        // state.
        mGoodBtn.SetActive(true);
        m_CarryGood.gameObject.SetActive(false);
        for (int i = 0; i < BabyManager.GetInst().Travel1.travelHours.Count; i++)
        {
            // Each duration entry is found by using its index as a child name, e.g. index 2 finds
            // child "2" under Icon.
            Transform Timegoto = m_icon.transform.Find(i.ToString());
            
            UILabel shijian = Timegoto.Find("Label").GetComponent<UILabel>();
            // The label shows the hour count followed by a localized suffix.
            shijian.text = (BabyManager.GetInst().Travel1.travelHours[i].ToString()) + ManualLangCommon.GetString(1001052);
            UIEventListener.Get(Timegoto.gameObject).onClick = this.OnTransferClick;
        }
    }
    //点击游历时间返回序号
    private void OnTransferClick(GameObject go)
    {

        // The clicked child's name is its index, so name "1" selects travelHours[1].
        transfeinum =int.Parse(go.name);
    }

   

    //点击取消
    private void OnCloseClick(GameObject pObj)
    {
        this.SelfClose();

    }
    //点击确认
    private void OnConfirmClick(GameObject pObj)
    {
        if (goodid != 0)
        {
            C1931_ChildTravelReqMessage data = new C1931_ChildTravelReqMessage();
            Notification mes = GameServerHelper.GetInstance().GetMessage(1931);
            data.id = BabyManager.GetInst().Id;
            // Hours are read at the stored index, e.g. transfeinum 1 sends travelHours[1].
            data.hour = BabyManager.GetInst().Travel1.travelHours[transfeinum];
            data.goodsId = goodid;
            data.goodsNum = goodnum;

            mes.SetData(data);
            GameServerHelper.GetInstance().SendMessage(mes);
            // Updates the wander label on the opened main baby UI before this panel closes.
            BabyMainUI GG = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_MAIN) as BabyMainUI;
            GG.misWander.text = ManualLangCommon.GetString(95124);
            SelfClose();
        }
        else
        {
            AlertHelper.Text(ManualLangCommon.GetString(95153), 3);
        }
        
        
    }

    /// <summary>
    /// Handler for BabyManager.GoodBaby. It reads the chosen item from Goby, shows its icon, count
    /// and quality frame, stores its id and count for the request, and enables confirm.
    /// </summary>
    private void SetGoodBaby()
    {
        mGoodBtn.SetActive(false);
        m_CarryGood.gameObject.SetActive(true);
        goodid =  BabyManager.GetInst().Goby.Goodid;
        goodnum = BabyManager.GetInst().Goby.Num;
        m_CarryGood.IconID = BabyManager.GetInst().Goby.Imageid;
        m_Goodnum.text = BabyManager.GetInst().Goby.Num.ToString();
        CommonTools.SetQuality(m_Frame, BabyManager.GetInst().Goby.QualityType);
        // Clicking the carried item asks the server for its base info with message 507.
        UIEventListener.Get(m_CarryGood.gameObject).onClick = this.OnSeGoodClick;
        ColorUtils.GraySprite(mConfirmBtn.GetComponent<UISprite>(), false);
        mConfirmBtn.GetComponent<Collider>().enabled = true;
    }

    private void OnSeGoodClick(GameObject go)
    {
        C0507_GoodsBaseInfoReqMessage pt = new C0507_GoodsBaseInfoReqMessage();
        pt.goodsId = BabyManager.GetInst().Goby.Goodid;
        Notification mes = GameServerHelper.GetInstance().GetMessage(507);
        mes.SetData(pt);
        GameServerHelper.GetInstance().SendMessage(mes);
        
      
    }

    /// <summary>
    /// Opens the baby goods picker; the choice comes back through the GoodBaby event.
    /// </summary>
    private void OnGoodClick(GameObject go)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBaby.MODULE_ID, XBModuleDefine.DefineBaby.UI_BABY_Goods);
    }
}
