/*
 * Confirmation dialog for speeding up a baby's birth. Assembly wires the confirm and cancel
 * buttons and adds a CommonConsumeHelper to the "Consume" object. OnStart expects the speed-up
 * response message and shows its token cost through that helper. Confirming sends a speed-up
 * request with born set and closes the dialog; cancelling only closes it.
 */
using UnityEngine;
using Albenor.Commons.Network;

public class BabyBornHurryConfirm : ASteinUIBase
{
    private GameObject mConfirmBtn; 
    private GameObject mCancleBtn; 
    private CommonConsumeHelper mConsume;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "positive_btn": mConfirmBtn = widget.widgetGo; UIEventListener.Get(widget.widgetGo).onClick = OnConfirmClick; break;            
            case "negtive_btn": mCancleBtn = widget.widgetGo; UIEventListener.Get(widget.widgetGo).onClick = OnCancleClick; break;                        
            // Init runs right after AddComponent, so the helper is ready before OnStart calls
            // SetTypeValue on it.
            case "Consume": mConsume=widget.widgetGo.AddComponent<CommonConsumeHelper>();mConsume.Init();break;
            
        }
    }

    public override void OnStart(object param = null)
    {
        // The cast gives null for any parameter that is not a C1269_babySpeedUpRespMessage; the
        // displayed cost comes from its tokenItem type and amount.
        ProtoBaby.C1269_babySpeedUpRespMessage Msg = param as ProtoBaby.C1269_babySpeedUpRespMessage;
        mConsume.SetTypeValue(Msg.tokenItem.type, Msg.tokenItem.num);
    }

    public override void OnOpenBegin()
    {
        
    }

    protected override void ManualAssembleUI() { base.ManualAssembleUI(); }


    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null)
    {
        
    }

    /// <summary>
    /// The window sits on the "main" layer and the "Main" displayer, like the other windows here.
    /// </summary>
    public override string DefaultLayer
    {
        get { return "main"; }
    }
    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    private void OnCancleClick(GameObject pObj)
    {
        SelfClose();
    }

    private void OnConfirmClick(GameObject pObj)
    {
        ProtoBaby.C1269_BabySpeedUpReqMessage Msg = new ProtoBaby.C1269_BabySpeedUpReqMessage();

        Msg.born = true;
        // The id 1269 matches the number in the request type's name; the payload is attached with
        // SetData before SendMessage.
        var mesg = GameServerHelper.GetInstance().GetMessage(1269);

        mesg.SetData(Msg);
        GameServerHelper.GetInstance().SendMessage(mesg);        
        SelfClose();
    }

}
