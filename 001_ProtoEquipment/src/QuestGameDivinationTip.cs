/*
 * Shows the result of a divination draw from a 1753 response, reading the hit option's image, name
 * and explanation out of the open divination panel's div map. It writes the hit id and remaining
 * tries back into that panel's pmsg and reveals the result through a short timed effect. On close,
 * it opens the divination panel again with the updated message.
 */
using System.Collections;
using System.Collections.Generic;
using ProtoLucky;
using UnityEngine;


public class QuestGameDivinationTip : ASteinUIBase
{
    private GameObject mCloseBtn;
    private UILabel mName;
    private UILabel mIsOpen;
    private UISprite mSize;
    private int index = 0;
    private ParticleEffectProxy mLightEffect;

    C1753_LuckyDivineDoneRespMessage pmsg;
    QuestGameDivination main;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Close":
                mCloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickClose;
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Size":
                mSize = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "IsOpen":
                mIsOpen = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }  
    public override void OnStart(object param = null)
    {
        if (param == null)
        {
            return;
        }
        pmsg = param as C1753_LuckyDivineDoneRespMessage;
        // Requires the divination panel to be open and its div to contain hitOptionId; otherwise
        // main is null or the dictionary lookup throws.
        main = SteinModuleManager.GetInstance().GetOpennedUi(
            XBModuleDefine.DefineQuestSmallGames.MODULE_ID,
            XBModuleDefine.DefineQuestSmallGames.UI_QuestDivination) as QuestGameDivination;
        mSize.spriteName = main.div[pmsg.hitOptionId].imgId;
        mSize.gameObject.SetActive(true);
        mName.text = main.div[pmsg.hitOptionId].buffName;
        mIsOpen.text = main.div[pmsg.hitOptionId].buffExplain;

        // Written back so the message passed in OnCloseComplete carries the new result; the
        // divination panel copies remainTimes into its index from this message in OnStart.
        main.pmsg.hitOptionId = pmsg.hitOptionId;
        main.pmsg.remainTimes = pmsg.remainTimes;
        StartCoroutine(OpenName());
    }
    /// <summary>
    /// 0.8 seconds after start, the effect plays on the result sprite, and 1.0 second after that
    /// the name and explanation labels are shown, 1.8 seconds in all.
    /// </summary>
    IEnumerator OpenName()
    {
        yield return new WaitForSeconds(0.8f);
        SetEffer();
        yield return new WaitForSeconds(1.0f);
        mName.gameObject.SetActive(true);
        mIsOpen.gameObject.SetActive(true);
    }


    /// <summary>
    /// Unlike the divination panel, this keeps one proxy on the result sprite and replays it rather
    /// than ending and recreating it.
    /// </summary>
    private void SetEffer()
    {
        if (mLightEffect == null)
        {
            mLightEffect = new ParticleEffectProxy(mSize.gameObject);
        }
        mLightEffect.SetAttachToPanel(true);
        mLightEffect.SetScale(1);
        mLightEffect.Play("26001", false);
    }
    private void OnClickClose(GameObject pObj)
    {
        SelfClose(null);
    }

    public override void OnOpenBegin()
    {
    }
    
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }
    
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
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
            return "Main";
        }
    }

    public override void OnStop(object param = null)
    {
        base.OnStop(param);
    }

    /// <summary>
    /// Opening the divination panel with main.pmsg refills its lots and remaining tries from the
    /// updated message; the guide check runs only after that call.
    /// </summary>
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID
        , XBModuleDefine.DefineQuestSmallGames.UI_QuestDivination, main.pmsg);
        TryTaskDivinationGuide();
    }

    /// <summary>
    /// When guide 10050 step 4 is active, calls the module's divination close operation.
    /// </summary>
    private void TryTaskDivinationGuide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10050, 4))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuestSmallGames.MODULE_ID
                , XBModuleDefine.DefineQuestSmallGames.OP_Divination_CLOSE, null);
        }
    }
}
